/*
 * Each test starts a fresh game through Play, with a new temp save folder and the lobby scene,
 * then drives the player with simulated axes, keys and mouse buttons and asserts on what the scene
 * shows: positions, parenting, outlines, hint rows, tutorial step, money and toasts. The helpers
 * build on one another: NewStore gives a game that has reached the store, Box adds a cardboard box
 * the game counts as owned, and LookAndPress aims the camera at a target before pressing a key.
 * Play and Engine are static, so the tests run one at a time and each begins with Play.Start.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;
using Xunit;

public class PlayerTests
{
    /// <summary>
    /// Goes from the lobby into a new store named "Sweets" and runs one more frame after the
    /// welcome panel closes. It returns the player singleton so tests can check its hands and
    /// transforms.
    /// </summary>
    static PlayerBody NewStore()
    {
        Play.Start();
        Play.NewGame("Sweets");
        Engine.RunFrame();
        return PlayerBody.instance;
    }

    /// <summary>A new closed cardboard box from the store's own prefab, lying on the floor.</summary>
    static CardboardScript Box(Vector3 at)
    {
        // Uses cardboard prefab index 0 and no rotation, so the box stands upright where it is
        // placed.
        GameObject box = Object.Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0), at, Quaternion.identity);
        // Registering the box as owned lets the hand-truck and trash tests check that it leaves
        // this list when stored or thrown away, and comes back when taken out.
        CustomerAiManager.instance.CardboardOwned.Add(box);
        // Its lid closes on the first frame.
        Engine.RunSeconds(0.6f);
        return box.GetComponent<CardboardScript>();
    }

    /// <summary>
    /// Play.LookAt keeps the body at least 0.8 m away horizontally, so a short distance to a low
    /// target still leaves the player beside it. The camera pitches down or up to face the target's
    /// centre.
    /// </summary>
    static void LookAndPress(Component target, KeyCode key = KeyCode.E, float distance = 1.5f)
    {
        Play.LookAt(target.transform, distance);
        Play.Press(key);
    }

    /// <summary>
    /// Hidden rows give null, so a test can compare all four rows to an array such as { "Use",
    /// "Exit", null, null }.
    /// </summary>
    static string Row(int i) => GameScene.hud.rows[i].activeSelf ? GameScene.hud.rows[i].GetComponent<NotationRightBottomRow>().title.text : null;

    /// <summary>
    /// Reads the sprite even when the row is hidden, so callers check only rows they know are
    /// shown.
    /// </summary>
    static Sprite Icon(int i) => GameScene.hud.rows[i].GetComponent<NotationRightBottomRow>().icon.sprite;

    [Fact]
    public void WalkingMovesThePlayerAndShiftRunsFaster()
    {
        Transform body = NewStore().transform;
        Vector3 from = body.position;
        // Full forward input for one second. The distance is measured along world z, so the test
        // relies on the player facing +z in a new store.
        Input.SetAxis("Vertical", 1);
        Engine.RunSeconds(1);
        float walked = body.position.z - from.z;
        Input.SetKey(KeyCode.LeftShift, true);
        Engine.RunSeconds(1);
        // This subtracts the first second's distance, so it is the distance covered in the second
        // second alone, with Shift held.
        float ran = body.position.z - from.z - walked;
        Input.SetAxis("Vertical", 0);

        Assert.True(walked > 2, "walked " + walked);
        // Running must beat walking by 30%. For example, walking 3 m means running must cover more
        // than 3.9 m.
        Assert.True(ran > walked * 1.3f, "ran " + ran);
        // The height must match to two decimals, so walking and running cause no drift up or down.
        Assert.Equal(from.y, body.position.y, 2);
    }

    [Fact]
    public void SpaceJumpsOnlyFromTheGroundAndControlCrouches()
    {
        Transform body = NewStore().transform;
        float ground = body.position.y, top = ground;
        Input.SetKey(KeyCode.Space, true);
        // A hundred frames give time to rise, fall and settle, so the final height can be compared
        // with the ground height.
        for (int i = 0; i < 100; i++)
        {
            // Space pressed again in the air, 0.2 s into the jump, gives no second push.
            Input.SetKey(KeyCode.Space, i < 2 || (i > 10 && i < 13));
            Engine.RunFrame();
            top = System.Math.Max(top, body.position.y);
        }
        // The highest point must be 1 to 1.4 m above the start. A second push from the mid-air
        // press would push it past that range.
        Assert.InRange(top - ground, 1f, 1.4f);
        Assert.Equal(ground, body.position.y, 2);

        Input.SetKey(KeyCode.LeftControl, true);
        Engine.RunFrames(30);
        // Holding Control for 30 frames halves the capsule from 2 to 1 and lowers the body by 0.5
        // m. Releasing it for 10 frames must restore both.
        Assert.Equal(1f, body.GetComponent<CapsuleCollider>().height);
        Assert.Equal(ground - 0.5f, body.position.y, 2);
        Input.SetKey(KeyCode.LeftControl, false);
        Engine.RunFrames(10);
        Assert.Equal(2f, body.GetComponent<CapsuleCollider>().height);
        Assert.Equal(ground, body.position.y, 2);
    }

    [Fact]
    public void TheMouseTurnsTheViewAtTheSavedSensitivity()
    {
        Play.Start();
        // The sensitivity is saved before NewGame, so the new game has to read it from PlayerPrefs
        // at start rather than use a default.
        PlayerPrefs.SetFloat("Sens", 2);
        Play.NewGame("Sweets");
        Transform body = PlayerBody.instance.transform, cam = PlayerBody.instance.GetPlayerCamera().transform;
        float yaw = body.eulerAngles.y;

        Input.SetAxis("Mouse X", 1);
        Engine.RunFrame();
        Input.SetAxis("Mouse X", 0);
        // One frame of Mouse X at 1 turns the body by exactly the sensitivity: 1 × 2 = 2 degrees.
        Assert.Equal(yaw + 2, body.eulerAngles.y, 2);

        PlayerBody.instance.SetSens(8);
        Input.SetAxis("Mouse X", 1);
        Engine.RunFrame();
        Input.SetAxis("Mouse X", 0);
        // After SetSens(8) the next frame adds 8 degrees, so the total from the start is 2 + 8 =
        // 10.
        Assert.Equal(yaw + 10, body.eulerAngles.y, 2);
        Input.SetAxis("Mouse Y", 1);
        // Twenty frames at 8 degrees each ask for 160 degrees of pitch, far more than needed to
        // face straight up, so the limit is reached.
        Engine.RunFrames(20);
        Input.SetAxis("Mouse Y", 0);
        // Looking up stops straight overhead.
        Assert.Equal(1f, cam.forward.y, 2);

        // A frame's mouse movement turns the view once, whatever the physics rate.
        Time.fixedDeltaTime = 0.01f;
        Input.SetAxis("Mouse X", 1);
        Engine.RunFrame();
        Input.SetAxis("Mouse X", 0);
        // The expected yaw is 10 + 8 = 18 degrees. More fixed steps per frame must not multiply
        // the turn.
        Assert.Equal(yaw + 18, body.eulerAngles.y, 2);
    }

    [Fact]
    public void LookingAtTheTrashOutlinesItAndTheSwitchTakesE()
    {
        NewStore();
        Play.LookAt(GameScene.trash.transform);
        Engine.RunFrame();
        Outline outline = GameScene.trash.GetComponent<Outline>();
        Assert.NotNull(outline);
        // The trash is outlined in yellow only after a frame is run with the camera on it.
        Assert.Equal(Color.yellow, outline.OutlineColor);

        LookAndPress(GameScene.storeLights);
        // Looking at the switch removes the trash's outline, so only the object currently looked
        // at carries one.
        Assert.Null(GameScene.trash.GetComponent<Outline>());
        Assert.NotNull(GameScene.storeLights.GetComponent<Outline>());
        Assert.True(GameScene.storeLights.pointLights[0].enabled);
        AudioSource sound = PlayerBody.instance.GetComponent<AudioSource>();
        // The click sound plays on the player's own AudioSource, not on the switch.
        Assert.Equal("Switch", sound.clip.name);
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void EAndROnAStorageShelfReachItsSlotAndLabel()
    {
        NewStore();
        // The shelf is turned 180 degrees at (4, 0, 8), and marking it built here lets its slots
        // accept a box without building it first.
        GameObject rack = Object.Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab("StorageShelf-0"), new Vector3(4, 0, 8), Quaternion.Euler(0, 180, 0));
        rack.GetComponent<StorageShelfScript>().isTheShelfBuilded = true;
        CardboardScript box = Box(new Vector3(0, 0.2f, -2));

        var slot = rack.GetComponentsInChildren<StorageShelfSlot>()[2];
        LookAndPress(box);
        LookAndPress(slot);
        Assert.Same(box.gameObject, slot.cardboardInSlot);

        var label = slot.imgBanner.GetComponent<ImgBannerScript>();
        // Giving the label an image first means R has something to reset, so the assertion shows R
        // restored the default sprite.
        label.SetImage("BigCake-3");
        LookAndPress(label, KeyCode.R);
        Assert.Same(label.defaultImg, label.lastItemImg.sprite);
    }

    [Fact]
    public void EPicksUpABoxAndFThrowsIt()
    {
        PlayerBody player = NewStore();
        CardboardScript box = Box(new Vector3(0, 0.2f, 4));

        LookAndPress(box);
        Assert.True(player.HandsFull());
        Assert.Same(box.gameObject, player.theObjectInHands);
        // The box is parented to the centre-hands point. After a second it must sit within 0.1 m
        // of that point.
        Assert.Same(player.CenterHandsTransform(), box.transform.parent);
        Engine.RunSeconds(1);
        Vector3 dropped = box.transform.position;
        Assert.True(Vector3.Distance(dropped, player.CenterHandsTransform().position) < 0.1f);

        Play.Press(KeyCode.F);
        Assert.False(player.HandsFull());
        Assert.Null(box.transform.parent);
        // After three seconds the position is sampled, then checked again a second later. A change
        // under 1 mm means the box has come to rest.
        Engine.RunSeconds(3);
        Vector3 lying = box.transform.position;
        Engine.RunSeconds(1);
        Assert.True(Vector3.Distance(lying, box.transform.position) < 0.001f, "still sliding at " + box.transform.position);
        // A height of 0.17 to 0.18 m means the box rests on the floor, not on its side or in the
        // air.
        Assert.InRange(lying.y, 0.17f, 0.18f);
        // Behind the door (z 0), a few steps from where it left the hands.
        Assert.True(lying.z > 0 && Vector3.Distance(lying, dropped) < 3, "lies at " + lying);
    }

    [Fact]
    public void ItemsGoToTheirOwnHandAndBoxesOnlyFromEmptyHands()
    {
        PlayerBody player = NewStore();
        PhoneScript item = GameScene.phone;
        CardboardScript box = Box(new Vector3(2, 0.2f, -2));

        LookAndPress(item);
        // A phone goes to the right-hand transform, not the centre point used for boxes, and stays
        // enabled while held.
        Assert.Same(player.RightHandsTransform(), item.transform.parent);
        Assert.True(item.enabled);
        LookAndPress(box);
        Assert.Same(item.gameObject, player.theObjectInHands);
        // With the phone held, E on the box does nothing: the hands keep the phone and the box
        // stays unparented.
        Assert.Null(box.transform.parent);
    }

    [Fact]
    public void TheHandTruckTakesABoxIntoAFreeSlotAndGivesItBack()
    {
        PlayerBody player = NewStore();
        CardboardScript box = Box(new Vector3(0, 0.2f, -2)), other = Box(new Vector3(2, 0.2f, -2));
        Transform slot = GameScene.handTruck.Slots[0].transform;

        LookAndPress(box);
        LookAndPress(slot);
        Assert.False(player.HandsFull());
        Assert.Same(box.gameObject, slot.GetComponent<HandTruckSlot>().cardboardInSlot);
        Engine.RunSeconds(1);
        // After a second the box has moved to within 0.05 m of the slot, and it is no longer
        // counted as an owned box.
        Assert.True(Vector3.Distance(box.transform.position, slot.position) < 0.05f);
        Assert.DoesNotContain(box.gameObject, CustomerAiManager.instance.CardboardOwned);

        LookAndPress(other);
        LookAndPress(slot);
        // The slot already holds a box, so the second box stays in the player's hands. F then
        // drops it to free the hands.
        Assert.Same(other.gameObject, player.theObjectInHands);
        Play.Press(KeyCode.F);

        LookAndPress(slot);
        // With empty hands, E on a full slot hands its box back, empties the slot and counts the
        // box as owned again.
        Assert.Same(box.gameObject, player.theObjectInHands);
        Assert.True(slot.GetComponent<HandTruckSlot>().IsHandTruckSlotEmpty());
        Assert.Contains(box.gameObject, CustomerAiManager.instance.CardboardOwned);
    }

    [Fact]
    public void ThePlayerCarriesTheHandTruckAndLetsItDown()
    {
        PlayerBody player = NewStore();
        Transform truck = GameScene.handTruck.transform;
        // From further off the look meets the truck's side rather than the slots on top.
        LookAndPress(truck, KeyCode.E, 2.5f);
        Assert.Same(truck.gameObject, player.theObjectInHands);
        Assert.Same(player.HandTruckTransform(), truck.parent);

        // Strafing right for a second while carrying the truck, then F, puts the truck down
        // unparented with its centre at y 0.5.
        Input.SetAxis("Horizontal", 1);
        Engine.RunSeconds(1);
        Input.SetAxis("Horizontal", 0);
        Play.Press(KeyCode.F);
        Engine.RunSeconds(1);
        Assert.False(player.HandsFull());
        Assert.Null(truck.parent);
        Assert.Equal(0.5f, truck.position.y, 2);
        Assert.True(Vector3.Distance(truck.position, new Vector3(-3, 0.5f, 3)) > 1);
    }

    [Fact]
    public void EOnTheStoreDoorOpensAndClosesItAndMovesTheTutorialOn()
    {
        NewStore();
        DoorScript door = GameScene.storeDoor;
        // A new store starts at tutorial step 1. Opening the door moves it to step 2 and shows the
        // next instruction.
        Assert.Equal(1, TutorialManager.instance.indexTutorialToCheck);

        LookAndPress(door);
        Assert.True(door.GetComponent<Animator>().GetBool("Open"));
        Assert.True(door.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(2, TutorialManager.instance.indexTutorialToCheck);
        Assert.Equal("Order goods via computer", GameScene.hud.tutorialObject.GetComponentInChildren<TMP_Text>(true).text);

        Play.Press(KeyCode.E);
        Assert.False(door.GetComponent<Animator>().GetBool("Open"));
        // Closing the door does not move the tutorial back or forward, so the step advances only
        // once.
        Assert.Equal(2, TutorialManager.instance.indexTutorialToCheck);
    }

    [Fact]
    public void TheBannerOpensAndClosesTheStore()
    {
        NewStore();
        OpenCloseStoreBanner banner = GameScene.openCloseBanner;
        AudioSource sound = banner.GetComponent<AudioSource>();
        // Setting the step to 7 directly skips the earlier steps. Opening the store then hides the
        // tutorial panel by scaling it to zero.
        TutorialManager.instance.indexTutorialToCheck = 7;

        LookAndPress(banner);
        Assert.True(CandyStoreManager.instance.StoreOpenStatus);
        Assert.True(banner.GetComponent<Animator>().GetBool("OpenStore"));
        Assert.Equal("OpenStore", sound.clip.name);
        Assert.True(GameScene.storeDoor.GetComponent<Animator>().GetBool("Open"));
        Engine.RunSeconds(0.5f);
        Assert.Equal(Vector3.zero, GameScene.hud.tutorialObject.transform.localScale);

        Play.Press(KeyCode.E);
        Assert.False(CandyStoreManager.instance.StoreOpenStatus);
        Assert.False(banner.GetComponent<Animator>().GetBool("OpenStore"));
        Assert.Equal("CloseStore", sound.clip.name);
        // Closing the store switches the banner animation and its sound clip but leaves the store
        // door open.
        Assert.True(GameScene.storeDoor.GetComponent<Animator>().GetBool("Open"));
    }

    [Fact]
    public void TheSwitchTurnsItsLampsOnAndOff()
    {
        NewStore();
        var lamps = GameScene.storeLights.pointLights;
        Assert.All(lamps, l => Assert.False(l.enabled));

        LookAndPress(GameScene.storeLights);
        // Every lamp starts off, and the switch turns all of them on at intensity 1.5.
        Assert.All(lamps, l => Assert.True(l.enabled && l.intensity == 1.5f));
        Play.Press(KeyCode.E);
        Assert.All(lamps, l => Assert.False(l.enabled));
    }

    [Fact]
    public void TheTrashTakesTheBoxInHandAndMovesTheTutorialOn()
    {
        PlayerBody player = NewStore();
        CardboardScript box = Box(new Vector3(0, 0.2f, -2));
        TutorialManager.instance.indexTutorialToCheck = 5;

        LookAndPress(box);
        LookAndPress(GameScene.trash);
        Assert.False(player.HandsFull());
        // Unity's equality reports a destroyed object as null, so this checks that the trash
        // destroyed the box.
        Assert.True(box == null);
        Assert.DoesNotContain(box.gameObject, CustomerAiManager.instance.CardboardOwned);
        Assert.Equal(6, TutorialManager.instance.indexTutorialToCheck);
        Assert.Equal("You can change the price using the price card on the shelf", GameScene.hud.tutorialObject.GetComponentInChildren<TMP_Text>(true).text);
    }

    [Fact]
    public void TheTrashTakesOnlyBoxes()
    {
        PlayerBody player = NewStore();
        PhoneScript item = GameScene.phone;

        LookAndPress(GameScene.trash);
        LookAndPress(item);
        LookAndPress(GameScene.trash);
        Assert.Same(item.gameObject, player.theObjectInHands);
        // The trash neither reacts to empty hands nor takes the phone, and the phone is not
        // destroyed.
        Assert.True(item != null);
    }

    [Fact]
    public void TheHintRowsShowWhatThePlayerCanDoInTheSelectedLanguage()
    {
        NewStore();
        NotationSystemManager hints = GameScene.notation;
        Play.LookAt(GameScene.storeDoor.transform);
        Engine.RunFrame();
        Assert.Equal(new[] { "Open/Close", null, null, null }, Enumerable.Range(0, 4).Select(Row));
        Assert.Same(hints.E_Button_Icon, Icon(0));
        // At 2.5 m the camera meets the truck body, which shows two hints: Use and Exit.
        Play.LookAt(GameScene.handTruck.transform, 2.5f);
        Engine.RunFrame();
        Assert.Equal(new[] { "Use", "Exit", null, null }, Enumerable.Range(0, 4).Select(Row));

        CardboardScript box = Box(new Vector3(0, 0.2f, -2));
        LookAndPress(box);
        // Holding a box puts Drop on F in the first row. R opens the box and shows four hints.
        Assert.Equal(new[] { "Drop", "Open", null, null }, Enumerable.Range(0, 4).Select(Row));
        Assert.Same(hints.F_Button_Icon, Icon(0));
        Play.Press(KeyCode.R);
        Assert.Equal(new[] { "Fill Shelf", "Fill Cardboard", "Drop", "Close" }, Enumerable.Range(0, 4).Select(Row));
        Play.Press(KeyCode.F);

        // A large upward look leaves nothing in view, so every hint row is hidden.
        Input.SetAxis("Mouse Y", 20);
        Engine.RunFrames(5);
        Input.SetAxis("Mouse Y", 0);
        Assert.All(GameScene.hud.rows, r => Assert.False(r.activeSelf));

        // Switching the locale to French makes the switch's hint come out translated.
        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales.First(l => l.ToString().Contains("French"));
        Play.LookAt(GameScene.storeLights.transform);
        Engine.RunFrame();
        Assert.Equal("Allumer/Éteindre", Row(0));
    }

    [Fact]
    public void NotEnoughMoneyShowsOneToastAtATime()
    {
        NewStore();
        Transform toast = GameScene.hud.toastObject.transform;
        TMP_Text text = toast.GetComponentInChildren<TMP_Text>();
        Assert.Equal(Vector3.zero, toast.localScale);

        // SubMoney returns false because 500 is more than the starting 200, and the balance stays
        // at 200.
        Assert.False(MoneyManager.instance.SubMoney(500));
        // A second toast requested while the first is showing does not replace it: the text still
        // reads "Not enough money".
        ToastManager.instance.RunToast("The shelf is full");
        Engine.RunSeconds(0.5f);
        Assert.Equal("Not enough money", text.text);
        Assert.Equal(new Vector3(1, 1, 0), toast.localScale);
        Assert.True(GameScene.toasts.audioSource.isPlaying);
        // The toast shows at scale (1, 1, 0), then returns to zero scale within 2.7 s in total.
        Engine.RunSeconds(2.2f);
        Assert.Equal(Vector3.zero, toast.localScale);
        Assert.Equal(200f, MoneyManager.instance.GetMoney());

        LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.Locales.First(l => l.ToString().Contains("German"));
        MoneyManager.instance.SubMoney(500);
        Engine.RunFrame();
        Assert.Equal("Nicht genug Geld", text.text);
    }

    [Fact]
    public void AddingAndTakingMoneyShowsTheAmountAndTheBalance()
    {
        NewStore();
        Transform at = GameScene.hud.positionOfNavigatMoney.transform;
        MoneyManager.instance.AddMoney(12.34f);
        // The balance shows one decimal: 200 + 12.34 = 212.34 is shown as "212.3", and the change
        // shows as "12.3+".
        Assert.Equal("212.3", GameScene.hud.moneyText.text);
        Assert.Equal("12.3+", at.GetComponentInChildren<NavigatMoneyScript>().money.text);

        Engine.RunSeconds(1.6f);
        // The change popup removes itself within 1.6 s, so the next lookup finds the new popup.
        Assert.Null(at.GetComponentInChildren<NavigatMoneyScript>());
        Assert.True(MoneyManager.instance.SubMoney(2.34f));
        Assert.Equal("210.0", GameScene.hud.moneyText.text);
        // Taking 2.34 leaves 210.00, shown as "210.0", and the change shows as "2.3-".
        Assert.Equal("2.3-", at.GetComponentInChildren<NavigatMoneyScript>().money.text);
    }
}

using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CustomersTests
{
    /// <summary>Runs frames until the condition holds, failing after the given seconds of game time.</summary>
    static void RunUntil(Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += Time.deltaTime)
        {
            Engine.RunFrame();
        }
        Assert.True(done());
    }

    static void NewStore(string name)
    {
        Play.Start();
        Play.NewGame(name);
        PlayerUI.instance.CloseWelcome();
    }

    /// <summary>A delivered box of that item, loose on the floor (as CarDeliveryEngine leaves it).</summary>
    static GameObject DeliveredBox(string item, Vector3 at)
    {
        GameObject box = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetCardboardPrefab(0), at, Quaternion.identity);
        CustomerAiManager.instance.AddNewCardboardOnArray(box);
        box.GetComponent<CardboardScript>().FillCardboardWithSomeItemsOnCreate(item);
        return box;
    }

    /// <summary>A storage shelf delivered and placed by the player.</summary>
    static StorageShelfScript PlacedStorageShelf(Vector3 at)
    {
        GameObject shelf = UnityEngine.Object.Instantiate(PrefabScriptManager.instance.GetStorageShelfPrefab("StorageShelf-0"), at, Quaternion.identity);
        shelf.GetComponent<StorageShelfScript>().isTheShelfBuilded = true;
        CustomerAiManager.instance.AddNewStorageShelfOnArray(shelf);
        return shelf.GetComponent<StorageShelfScript>();
    }

    [Fact]
    public void AStorageManagerTakesLooseBoxesToTheSlotLabelledWithTheirItem()
    {
        NewStore("Storage");
        var slot = PlacedStorageShelf(new Vector3(-6, 0, 8)).Slots[2].GetComponent<StorageShelfSlot>();
        slot.imgBanner.GetComponent<ImgBannerScript>().SetImage("CatsTeddy-5");
        GameObject box = DeliveredBox("CatsTeddy-5", new Vector3(3, 0.2f, -3));
        GameObject other = DeliveredBox("SweetCarton-3", new Vector3(-3, 0.2f, -3));
        Vector3 place = new Vector3(0, 0, 8);
        var worker = UnityEngine.Object.Instantiate(GameScene.MakeStorageManager(), place, Quaternion.identity).GetComponent<StorageManagerScript>();
        worker.relaxPoint = Make.Obj("StorageManagerPlace", null, place).transform;

        RunUntil(() => slot.cardboardInSlot == box, 60);
        Assert.Equal(slot.transform, box.transform.parent);
        Assert.Equal(new[] { other }, CustomerAiManager.instance.CardboardOwned);
        RunUntil(() => worker.transform.position == place, 20);
        Assert.Null(other.transform.parent);
    }

    [Fact]
    public void PassersByWalkTheirPathsAndThoseWithActionsSitIdleAndWave()
    {
        Play.Start();
        Play.NewGame("Street");
        var walker = Play.Find<NotCustomerScript>();
        var actor = Play.Find<NotCustomerWithActions>();
        Transform path = actor.path;
        Animator animator = actor.GetComponent<Animator>();

        RunUntil(() => animator.GetBool("Sitdown"), 20);
        Assert.Equal(path.Find("SitdownPoint").position, actor.transform.position);
        RunUntil(() => !animator.GetBool("Sitdown") && animator.GetBool("Walk"), 30);
        RunUntil(() => actor.transform.position == path.Find("Idle").position && !animator.GetBool("Walk"), 20);
        RunUntil(() => animator.currentState == "Wave", 40);
        Assert.Equal(path.Find("Wave").position, actor.transform.position);
        RunUntil(() => walker == null, 10);
        RunUntil(() => actor == null, 30);
    }

    [Fact]
    public void ALevelUpCarriesTheExtraXPAndTheBarCountsItAgainstTheNewLevel()
    {
        Play.Start();
        Play.NewGame("Levels");
        var overlay = Play.Find<LevelChecker>();
        Assert.True(overlay.gameObject.activeSelf);

        LevelManagerScript.instance.IncreaseXP(10);
        Engine.RunFrames(20);

        Assert.Equal(2, LevelManagerScript.instance.GetLevel());
        Assert.Equal(4, LevelManagerScript.instance.GetXP());
        Assert.Equal("2", PlayerUI.instance.levelText.text);
        Assert.Equal(4f / 11f, PlayerUI.instance.levelSlider.value, 4);
        Assert.Equal(1f, PlayerUI.instance.newLevelObject.transform.localScale.x, 3);
        Assert.False(overlay.gameObject.activeSelf);
    }
}

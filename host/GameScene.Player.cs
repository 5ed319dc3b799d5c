/*
 * Builds the player's side of the store: a floor on the Terrain layer, and a player body with a
 * child camera and three hand anchors under that camera. It then configures the movement, hands,
 * interaction, carrying and decoration-moving components with speeds, layer masks and clips, and
 * builds the store front, dresses the hand truck and fills the HUD hint rows. It stores what it
 * makes in static fields, which BuildStreet reads later through player. It writes into candyStore,
 * world, handTruck, hud and toasts without creating them, so BuildCore must run first.
 */
using UnityEngine;

/// <summary>
/// The player in the store: the body with its camera and hand anchors, standing on the floor.
/// </summary>
public static partial class GameScene
{
    /// <summary>
    /// Set by BuildPlayer. BuildStreet reads its player and playerCamera to wire up the test
    /// manager, so this part must run before the street.
    /// </summary>
    public static PlayerBody player;
    public static DoorScript storeDoor;
    public static OpenCloseStoreBanner openCloseBanner;
    public static TurnOnOffLights storeLights;
    public static TrashScript trash;
    public static NotationSystemManager notation;

    static partial void BuildPlayer()
    {
        // A 100 by 100 m slab scaled 1 high and centred at y = -0.5, so it spans y = -1 to 0 and
        // its top face is the ground at y = 0.
        var floor = Make.Add<BoxCollider>("Floor");
        floor.gameObject.layer = LayerMask.NameToLayer("Terrain");
        floor.tag = "WoodGround";
        floor.transform.position = new Vector3(0, -0.5f, 0);
        floor.transform.localScale = new Vector3(100, 1, 100);

        // The body starts 1 m up at z = -4, on the near side of the door plane at z = 0. The
        // camera sits 0.7 m up the body, which puts the eye at about y = 1.7.
        GameObject body = Make.Obj("Player", null, new Vector3(0, 1, -4));
        body.tag = "Player";
        // The Player layer is cut out of the interact mask built below, so rays from the camera
        // pass through this body.
        body.layer = LayerMask.NameToLayer("Player");
        body.AddComponent<Rigidbody>();
        body.AddComponent<CapsuleCollider>();
        body.AddComponent<AudioSource>();
        GameObject camera = Make.Obj("PlayerCamera", body.transform, new Vector3(0, 0.7f, 0));
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();

        player = body.AddComponent<PlayerBody>();
        player.player = body;
        player.playerCamera = camera;
        // The anchors are children of the camera, so they move and tilt with it. The hand truck
        // anchor sits 1.2 m below the camera, at about y = 0.5 for an eye at 1.7, which is the
        // hand truck's own start height.
        player.Set("playerCenterHandsTransform", Make.Obj("CenterHands", camera.transform, new Vector3(0, -0.3f, 0.8f)).transform)
            .Set("playerRightHandsTransform", Make.Obj("RightHands", camera.transform, new Vector3(0.4f, -0.4f, 0.6f)).transform)
            .Set("playerHandTruckTransform", Make.Obj("HandTruckHands", camera.transform, new Vector3(0, -1.2f, 1.1f)).transform);

        // The shifted pair (speedShift 7, maxForceShift 1.5) sits above the plain pair (speed 4,
        // maxForce 1). Here the camera is passed as its Transform, whereas PlayerBody.playerCamera
        // above takes the GameObject.
        body.AddComponent<PlayerMovement>()
            .Set("speed", 4f).Set("speedShift", 7f).Set("maxForce", 1f).Set("maxForceShift", 1.5f)
            .Set("jumpForce", 5f).Set("sens", 5f).Set("playerCamera", camera.transform)
            .Set("crouchRate", 0.5f).Set("crouchSpeed", 10f)
            .Set("walkClip", Make.Clip("Walk")).Set("woodClip", Make.Clip("WoodWalk"))
            .Set("runClip", Make.Clip("Run")).Set("jumpClip", Make.Clip("Jump"));
        body.AddComponent<PlayerHandsController>();
        // The player's rays hit everything but the player, so a wall or slot hides what lies behind it.
        int interact = Physics.DefaultRaycastLayers & ~LayerMask.GetMask("Player");
        // One mask serves interaction, outline and carrying. Physics.DefaultRaycastLayers already
        // leaves out Ignore Raycast, so the music zone and respawn triggers that BuildStreet puts
        // on that layer fall outside it too.
        body.AddComponent<PlayerInteractManager>()
            .Set("interactLayers", (LayerMask)interact).Set("interactLayersOutline", (LayerMask)interact)
            .Set("switchSound", Make.Clip("Switch"));
        body.AddComponent<TakeThrowItems>()
            .Set("takeThrowLayer", (LayerMask)interact)
            .Set("takeCardboard", Make.Clip("TakeCardboard")).Set("throwCardboard", Make.Clip("ThrowCardboard"));
        // The movable mask covers both layers that Movable gives furniture in the stocking part:
        // MovableDecoration for shelves, and MovableDecorationCantSell for the teddy. Building is
        // checked against Terrain, which holds the floor and the street.
        body.AddComponent<MoveDecorations>()
            .Set("movable", (LayerMask)LayerMask.GetMask("MovableDecoration", "MovableDecorationCantSell"))
            .Set("layerTakeCareWhenBuild", (LayerMask)LayerMask.GetMask("Terrain"))
            .Set("buildEffect", Make.Add<ParticleSystem>("BuildEffect").gameObject)
            .Set("BuildShelfs", Make.Clip("BuildShelfs")).Set("TakeShelf", Make.Clip("TakeShelf"));

        // The three calls write to separate fields (store front and trash, hand truck, hints and
        // toast clip), so their order among themselves is free.
        BuildStoreFront();
        BuildHandTruck();
        BuildHints();
    }

    /// <summary>The store's main door, the open/close banner beside it, a light switch with its lamps and the trash.</summary>
    static void BuildStoreFront()
    {
        // The door is 2.2 m tall and centred at y = 1.1, so its bottom rests on the floor. It is
        // registered as the candy store's main door both by its flag and through candyStore.
        storeDoor = Make.Add<DoorScript>("StoreDoor");
        storeDoor.isThisCandyStoreDoor = true;
        storeDoor.tag = "Door";
        storeDoor.transform.position = new Vector3(0, 1.1f, 0);
        storeDoor.transform.localScale = new Vector3(1.2f, 2.2f, 0.1f);
        storeDoor.gameObject.AddComponent<BoxCollider>();
        storeDoor.gameObject.AddComponent<Animator>();
        storeDoor.gameObject.AddComponent<AudioSource>().clip = Make.Clip("DoorSound");
        candyStore.storeMainDoor = storeDoor;

        // Placed 1.5 m to the right of the door and 0.1 m toward the player's side of the door
        // plane.
        openCloseBanner = Make.Add<OpenCloseStoreBanner>("OpenCloseStoreBanner");
        openCloseBanner.tag = "OpenCloseStoreBanner";
        openCloseBanner.transform.position = new Vector3(1.5f, 1.6f, -0.1f);
        openCloseBanner.transform.localScale = new Vector3(0.6f, 0.4f, 0.05f);
        openCloseBanner.gameObject.AddComponent<BoxCollider>();
        openCloseBanner.gameObject.AddComponent<Animator>();
        // The AudioSource is created here and handed to the banner. The open and close clips are
        // passed separately rather than set as its clip.
        openCloseBanner.Set("audioSource", openCloseBanner.gameObject.AddComponent<AudioSource>())
            .Set("openClip", Make.Clip("OpenStore")).Set("closeClip", Make.Clip("CloseStore"));

        storeLights = Make.Add<TurnOnOffLights>("LightSwitch");
        storeLights.tag = "SwitchLight";
        storeLights.transform.position = new Vector3(-1, 1.4f, 0.2f);
        storeLights.transform.localScale = new Vector3(0.1f, 0.15f, 0.05f);
        storeLights.gameObject.AddComponent<BoxCollider>();
        Transform lamps = Make.Obj("StoreLamps").transform;
        // Reading pointLights[i] right after Add relies on the list starting empty, so the i-th
        // entry is the lamp just added. For i = 0, 1, 2 the lamps sit at x = -4, 0 and 4, 3.5 m up
        // and 6 m in.
        for (int i = 0; i < 3; i++)
        {
            storeLights.pointLights.Add(Make.Add<Light>("Lamp", lamps));
            storeLights.pointLights[i].transform.position = new Vector3(-4 + 4 * i, 3.5f, 6);
        }

        // The trash is 1 m tall and centred at y = 0.5, so it stands on the floor.
        trash = Make.Add<TrashScript>("Trash");
        trash.tag = "Trash";
        trash.transform.position = new Vector3(3, 0.5f, 2);
        trash.transform.localScale = new Vector3(0.6f, 1, 0.6f);
        trash.gameObject.AddComponent<BoxCollider>();
        trash.gameObject.AddComponent<AudioSource>();
        trash.audioClip = Make.Clip("TrashSound");
        // The point's local x of -1 is multiplied by the trash's 0.6 x scale, so it lands 0.6 m to
        // the left, at world x = 2.4.
        trash.point = Make.Obj("Point", trash.transform, new Vector3(-1, 0, 0)).transform;
        world.Trash.Add(trash.gameObject);
    }

    /// <summary>The hand truck in the store: carried on its own anchor, with four box slots on top.</summary>
    static void BuildHandTruck()
    {
        // Dresses the HandTruck that BuildCore made rather than creating one. Its start position
        // matches handTruckRespawn in BuildStreet, (-3, 0.5, 3).
        GameObject truck = handTruck.gameObject;
        truck.tag = "HandTruck";
        truck.layer = LayerMask.NameToLayer("HandTruckCenterCollectibleItem");
        truck.transform.position = new Vector3(-3, 0.5f, 3);
        truck.AddComponent<BoxCollider>();
        truck.AddComponent<Rigidbody>();
        for (int i = 0; i < 4; i++)
        {
            // i % 2 picks the x column and i / 2 the z row, giving a 2 by 2 grid at ±0.25 and 0.6
            // up in the truck's unscaled local space. For example, i = 1 gives (0.25, 0.6, -0.25)
            // and i = 2 gives (-0.25, 0.6, 0.25).
            GameObject slot = Make.Obj("HandTruckSlot", truck.transform, new Vector3(i % 2 * 0.5f - 0.25f, 0.6f, i / 2 * 0.5f - 0.25f));
            slot.tag = "HandTruckSlot";
            slot.transform.localScale = new Vector3(0.45f, 0.2f, 0.45f);
            slot.AddComponent<BoxCollider>();
            slot.AddComponent<HandTruckSlot>();
            handTruck.Slots.Add(slot);
        }
    }

    /// <summary>The four key-hint rows of the HUD and the toast's sound.</summary>
    static void BuildHints()
    {
        notation = Make.Add<NotationSystemManager>("NotationSystem");
        notation.E_Button_Icon = Make.Sprite("E_Button");
        notation.R_Button_Icon = Make.Sprite("R_Button");
        notation.F_Button_Icon = Make.Sprite("F_Button");
        notation.MouseR_Button_Icon = Make.Sprite("MouseR_Button");
        notation.MouseL_Button_Icon = Make.Sprite("MouseL_Button");
        notation.MouseWheel_Button_Icon = Make.Sprite("MouseWheel_Button");
        // Four rows go under hud.RightBotHeader. hud.rows must already exist, and BuildCore
        // creates it as an empty list.
        for (int i = 0; i < 4; i++)
        {
            var row = Make.Add<NotationRightBottomRow>("Row", hud.RightBotHeader.transform, false);
            row.icon = Make.Add<UnityEngine.UI.Image>("Icon", row.transform);
            row.title = Make.Text("Title", row.transform);
            hud.rows.Add(row.gameObject);
        }

        // The AudioSource itself was created in BuildCore; only its clip is set here.
        toasts.audioSource.clip = Make.Clip("ToastSound");
    }
}

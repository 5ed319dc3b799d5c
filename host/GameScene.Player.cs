using UnityEngine;

/// <summary>
/// The player in the store: the body with its camera and hand anchors, standing on the floor.
/// </summary>
public static partial class GameScene
{
    public static PlayerBody player;

    static partial void BuildPlayer()
    {
        var floor = Make.Add<BoxCollider>("Floor");
        floor.gameObject.layer = LayerMask.NameToLayer("Terrain");
        floor.tag = "WoodGround";
        floor.transform.position = new Vector3(0, -0.5f, 0);
        floor.transform.localScale = new Vector3(100, 1, 100);

        GameObject body = Make.Obj("Player", null, new Vector3(0, 1, 0));
        body.tag = "Player";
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
        player.Set("playerCenterHandsTransform", Make.Obj("CenterHands", camera.transform, new Vector3(0, -0.3f, 0.8f)).transform)
            .Set("playerRightHandsTransform", Make.Obj("RightHands", camera.transform, new Vector3(0.4f, -0.4f, 0.6f)).transform)
            .Set("playerHandTruckTransform", Make.Obj("HandTruckHands", camera.transform, new Vector3(0, -1.2f, 1.1f)).transform);

        body.AddComponent<PlayerMovement>()
            .Set("speed", 4f).Set("speedShift", 7f).Set("maxForce", 1f).Set("maxForceShift", 1.5f)
            .Set("jumpForce", 5f).Set("sens", 5f).Set("playerCamera", camera.transform)
            .Set("crouchRate", 0.5f).Set("crouchSpeed", 10f)
            .Set("walkClip", Make.Clip("Walk")).Set("woodClip", Make.Clip("WoodWalk"))
            .Set("runClip", Make.Clip("Run")).Set("jumpClip", Make.Clip("Jump"));
        body.AddComponent<PlayerHandsController>();
        int interact = Physics.DefaultRaycastLayers & ~LayerMask.GetMask("Player");
        body.AddComponent<PlayerInteractManager>()
            .Set("interactLayers", (LayerMask)interact).Set("interactLayersOutline", (LayerMask)interact)
            .Set("switchSound", Make.Clip("Switch"));
        body.AddComponent<TakeThrowItems>()
            .Set("takeThrowLayer", (LayerMask)LayerMask.GetMask("CenterCollectibleItem", "RightCollectibleItem", "HandTruckCenterCollectibleItem"))
            .Set("takeCardboard", Make.Clip("TakeCardboard")).Set("throwCardboard", Make.Clip("ThrowCardboard"));
        body.AddComponent<MoveDecorations>()
            .Set("movable", (LayerMask)LayerMask.GetMask("MovableDecoration", "MovableDecorationCantSell"))
            .Set("layerTakeCareWhenBuild", (LayerMask)LayerMask.GetMask("Terrain"))
            .Set("buildEffect", Make.Add<ParticleSystem>("BuildEffect").gameObject)
            .Set("BuildShelfs", Make.Clip("BuildShelfs")).Set("TakeShelf", Make.Clip("TakeShelf"));
    }
}

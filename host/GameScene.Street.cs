/*
 * Builds the street beside the store and its props. The scene gets a terrain slab, a car that
 * drives a three-point path, a looping music trigger, a spring pad, a respawn trigger far under
 * the world, particle effects with their own camera, an animated bench figure, an inactive test
 * day-night cycle and an inactive free camera. The respawn targets send the hand truck back to its
 * BuildHandTruck start, and the player to (0, 1, 2). TestManager takes the player body and camera
 * from BuildPlayer, so this part must run after it.
 */
using UnityEngine;

/// <summary>
/// The street beside the store: a car that drives its path, a music zone, a spring pad, the
/// respawn area under the world, effects and an animated prop; and the developer tools: the
/// alternative day cycle (off, as a developer switches it on), the free camera and its switch.
/// </summary>
public static partial class GameScene
{
    static partial void BuildStreet()
    {
        // A 100 by 20 m slab spanning z = -70 to -50. It meets the floor's edge at z = -50, with
        // its top face at y = 0 on Terrain, like the floor.
        var street = Make.Add<BoxCollider>("Street");
        street.gameObject.layer = LayerMask.NameToLayer("Terrain");
        street.transform.position = new Vector3(0, -0.5f, -60);
        street.transform.localScale = new Vector3(100, 1, 20);

        BuildStreetCar();

        var zone = Make.Add<SoundsManager>("MusicZone");
        // Ignore Raycast keeps the trigger out of the player's interact mask, which is built from
        // DefaultRaycastLayers.
        zone.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
        zone.transform.position = new Vector3(20, 1.5f, -55);
        zone.transform.localScale = new Vector3(6, 3, 6);
        zone.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        zone.audioSource = zone.gameObject.AddComponent<AudioSource>();
        zone.audioSource.clip = Make.Clip("StreetMusic");
        zone.audioSource.loop = true;

        var pad = Make.Add<spring>("SpringPad");
        pad.force = 12f;
        pad.transform.position = new Vector3(-20, 0.1f, -55);
        pad.transform.localScale = new Vector3(2, 0.2f, 2);
        // A 2 by 2 m trigger, 0.2 m thick, with its force set to 12.
        pad.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        pad.gameObject.AddComponent<Animator>();

        // The trigger is 400 by 400 m and 10 m thick, centred 20 m down, so it spans y = -25 to
        // -15, well below the floor's underside at y = -1.
        var respawn = Make.Add<RespawnManager>("RespawnArea");
        respawn.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
        respawn.transform.position = new Vector3(0, -20, 0);
        respawn.transform.localScale = new Vector3(400, 10, 400);
        respawn.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        respawn.respawnPlace = Make.Obj("PlayerRespawn", null, new Vector3(0, 1, 2)).transform;
        respawn.handTruckRespawn = Make.Obj("HandTruckRespawn", null, new Vector3(-3, 0.5f, 3)).transform;
        // The hand truck respawns where BuildHandTruck first places it, turned 90 degrees about y.
        respawn.handTruckRespawn.rotation = Quaternion.Euler(0, 90, 0);
        respawn.elseThings = Make.Obj("ThingsRespawn", null, new Vector3(0, 1, 4)).transform;

        BuildEffects();

        var sitter = Make.Add<PlayAnimations>("BenchSitter");
        sitter.transform.position = new Vector3(-5, 0, -52);
        sitter.animator = sitter.gameObject.AddComponent<Animator>();

        BuildTestDayNight();

        // The free camera starts inactive. TestManager receives both it and the normal player body
        // and camera, so player must already be set.
        GameObject free = Make.Obj("FreePlayer", null, new Vector3(0, 3, -5), false);
        free.AddComponent<Camera>();
        free.AddComponent<ForTest>();
        var test = Make.Add<TestManager>("TestManager");
        test.player = player.player;
        test.playerCamera = player.playerCamera;
        test.FreePlayer = free;
    }

    static void BuildStreetCar()
    {
        var path = Make.Add<Path>("CarPath");
        path.loop = false;
        path.color = Color.yellow;
        // Point0 is the car's start position with the same 90 degree yaw. The path then runs to x
        // = 0 and bends toward z = -58 at x = 12, and it does not loop.
        Make.Obj("Point0", path.transform, new Vector3(-15, 0.6f, -62)).transform.rotation = Quaternion.Euler(0, 90, 0);
        Make.Obj("Point1", path.transform, new Vector3(0, 0.6f, -62));
        Make.Obj("Point2", path.transform, new Vector3(12, 0.6f, -58));

        GameObject car = Make.Obj("StreetCar", null, new Vector3(-15, 0.6f, -62));
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        car.transform.localScale = new Vector3(1.8f, 1.2f, 4);
        car.AddComponent<BoxCollider>();
        car.AddComponent<Rigidbody>().mass = 200;

        var sounds = car.AddComponent<CarSounds>();
        // Engine pitch spans 0.5 to 1.5 over the speed range 1 to 20.
        sounds.minSpeed = 1;
        sounds.maxSpeed = 20;
        sounds.minPitch = 0.5f;
        sounds.maxPitch = 1.5f;
        sounds.carEngineSound = car.AddComponent<AudioSource>();
        sounds.carEngineSound.clip = Make.Clip("CarEngine");
        sounds.carEngineSound.loop = true;
        sounds.StartEngineCar = car.AddComponent<AudioSource>();
        sounds.StartEngineCar.clip = Make.Clip("StartEngine");
        sounds.carLights.Add(Make.Add<Light>("HeadLightL", car.transform));
        sounds.carLights.Add(Make.Add<Light>("HeadLightR", car.transform));

        var engine = car.AddComponent<CarEngine>();
        engine.startTime = 1;
        engine.restartTime = 3;
        engine.path = path.transform;
        engine.maxMotorTorque = 400;
        engine.maxSpeed = 30;
        // Only the front wheels go to the engine; the rear pair is built with visual wheels but
        // not passed on.
        engine.wheel_FR_Collider = Wheel(car.transform, "FR", 0.5f, 0.35f);
        engine.wheel_FL_Collider = Wheel(car.transform, "FL", -0.5f, 0.35f);
        Wheel(car.transform, "RR", 0.5f, -0.35f);
        Wheel(car.transform, "RL", -0.5f, -0.35f);
    }

    static WheelCollider Wheel(Transform car, string name, float x, float z)
    {
        var collider = Make.Add<WheelCollider>("WheelCollider_" + name, car);
        // Local positions are scaled by the car's (1.8, 1.2, 4). For example, x = 0.5, y = -0.3
        // and z = 0.35 put a wheel 0.9 m to the side, 0.36 m down and 1.4 m forward.
        collider.transform.localPosition = new Vector3(x, -0.3f, z);
        collider.radius = 0.4f;
        Make.Add<CarWheel>("Wheel_" + name, car).wheel = collider;
        return collider;
    }

    static void BuildEffects()
    {
        // All effects are children of one object at (30, 0, -52), beside the street.
        Transform effects = Make.Obj("Effects", null, new Vector3(30, 0, -52)).transform;
        Effect("Fireworks", effects, false).gameObject.AddComponent<CFX_AutoDestructShuriken>();
        // Both bursts are one-shot; Sparkles deactivates instead of being destroyed when done.
        Effect("Sparkles", effects, false).gameObject.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        // Smoke loops, is stopped by CFX_AutoStopLoopedEffect and drifts at speed 1.
        ParticleSystem smoke = Effect("Smoke", effects, true);
        smoke.gameObject.AddComponent<CFX_AutoStopLoopedEffect>();
        smoke.gameObject.AddComponent<CFX_Demo_Translate>().speed = 1;
        var spinner = Make.Add<CFX_AutoRotate>("Spinner", effects);
        spinner.rotation = new Vector3(0, 90, 0);
        var debris = Make.Add<CFX_Demo_RandomDir>("Debris", effects);
        var fly = debris.gameObject.AddComponent<CFX_Demo_RandomDirectionTranslate>();
        fly.baseDir = Vector3.up;
        fly.speed = 2;
        // This camera sits 2 m up and 6 m behind the group and takes the spinner as its rotation
        // centre.
        var camera = Make.Add<CFX_Demo_RotateCamera>("EffectsCamera", effects);
        camera.transform.localPosition = new Vector3(0, 2, -6);
        camera.gameObject.AddComponent<Camera>();
        camera.rotationCenter = spinner.transform;
    }

    /// <summary>A particle system that plays on awake.</summary>
    static ParticleSystem Effect(string name, Transform parent, bool loop)
    {
        // Play is called right after creation, so the effect runs from build time.
        var ps = Make.Add<ParticleSystem>(name, parent);
        ps.loop = loop;
        ps.Play();
        return ps;
    }

    static void BuildTestDayNight()
    {
        // The cycle starts inactive. Its day length of 0.1 minutes is a 6 second cycle.
        var cycle = Make.Add<TestDayNight>("TestDayNight", null, false);
        cycle.dayLengthInMinutes = 0.1f;
        cycle.sun = Make.Add<Light>("Sun", cycle.transform);
        cycle.moon = Make.Add<Light>("Moon", cycle.transform);
        cycle.sunColor = Colors(new Color(1, 0.5f, 0.2f), Color.white, new Color(1, 0.5f, 0.2f));
        cycle.moonColor = Colors(new Color(0.6f, 0.6f, 1), new Color(0.6f, 0.6f, 1), new Color(0.6f, 0.6f, 1));
        cycle.skyboxTint = Colors(new Color(0.1f, 0.1f, 0.2f), new Color(0.5f, 0.7f, 1), new Color(0.1f, 0.1f, 0.2f));
        // Sun intensity is 0 at 0.25 and 0.75 and peaks at 1 at 0.5. The moon's is 0.3 at 0 and 1
        // and 0 from 0.25 to 0.75, so the two curves are never both above zero.
        cycle.sunIntensity = new AnimationCurve(new Keyframe(0.25f, 0), new Keyframe(0.5f, 1), new Keyframe(0.75f, 0));
        cycle.moonIntensity = new AnimationCurve(new Keyframe(0, 0.3f), new Keyframe(0.25f, 0), new Keyframe(0.75f, 0), new Keyframe(1, 0.3f));
        cycle.globalLightIntensity = new AnimationCurve(new Keyframe(0, 0.2f), new Keyframe(0.5f, 1), new Keyframe(1, 0.2f));
        // The skybox material is set globally even while the test cycle stays inactive.
        RenderSettings.skybox = Make.Material("Skybox");
    }

    /// <summary>A gradient through night, noon and night again.</summary>
    static Gradient Colors(Color night, Color noon, Color dusk) => new Gradient
    {
        colorKeys = new[] { new GradientColorKey(night, 0.25f), new GradientColorKey(noon, 0.5f), new GradientColorKey(dusk, 0.75f) },
    };
}

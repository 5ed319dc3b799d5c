/*
 * Play-mode tests for the Street scene. Most tests boot the game through Start, then advance time
 * with Engine.RunSeconds or RunFrame and input with Play.Press or Input.SetAxis, then assert on
 * positions, sounds, animator states and render settings. Within a test the assertions follow
 * elapsed time, so each block checks the state reached after all the seconds run so far. Several
 * tests reach game-wide objects through static members such as GameScene.player and the instance
 * fields of DayAndNightCycle, LevelManagerScript and CandyStoreManager.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class StreetTests
{
    /// <summary>
    /// Order matters: Find runs only after NewGame has created the Street game, so the component is
    /// looked up in that game's scene.
    /// </summary>
    static T Start<T>() where T : Component
    {
        Play.Start();
        Play.NewGame("Street");
        return Play.Find<T>();
    }

    [Fact]
    public void StreetCarDrivesItsPathBrakesAtTheEndAndRestartsAfterItsPause()
    {
        var car = Start<CarEngine>();
        var sounds = car.GetComponent<CarSounds>();
        var body = car.GetComponent<Rigidbody>();
        Transform wheel = car.transform.Find("Wheel_FR");

        // After 2 seconds the car must be more than 2 units in x past the first path point, with
        // its front-right wheel turning and the engine sound above minPitch. The visible wheel
        // must match the collider's position but not the body's rotation.
        Engine.RunSeconds(2);
        Assert.True(car.transform.position.x > car.path.GetChild(0).position.x + 2);
        Assert.True(car.wheel_FR_Collider.rpm > 0);
        Assert.True(sounds.carEngineSound.isPlaying);
        Assert.True(sounds.carEngineSound.pitch > sounds.minPitch);
        Assert.NotEqual(car.transform.rotation, wheel.rotation);
        Assert.Equal(car.wheel_FR_Collider.transform.position, wheel.position);

        // At 5 seconds in total the car is within 4 units of the third path point (child index 2)
        // and stopped, with zero velocity to 3 decimals, the engine sound off and the pitch back
        // at minPitch.
        Engine.RunSeconds(3);
        Assert.True(Vector3.Distance(car.transform.position, car.path.GetChild(2).position) < 4);
        Assert.Equal(0f, body.velocity.magnitude, 3);
        Assert.False(sounds.carEngineSound.isPlaying);
        Assert.Equal(sounds.minPitch, sounds.carEngineSound.pitch);

        // At 7.5 seconds the car is within 3 units of the first point again and moving, with
        // StartEngineCar playing.
        Engine.RunSeconds(2.5f);
        Assert.True(Vector3.Distance(car.transform.position, car.path.GetChild(0).position) < 3);
        Assert.True(body.velocity.magnitude > 0);
        Assert.True(sounds.StartEngineCar.isPlaying);

        Assert.DoesNotContain(sounds.carLights, l => l.enabled);
        // The lights are all off before this point; setting the singleton's hour to 21 and running
        // one frame must switch every one on.
        DayAndNightCycle.instance.currentTime = 21;
        Engine.RunFrame();
        Assert.All(sounds.carLights, l => Assert.True(l.enabled));
    }

    [Fact]
    public void EffectsEndStopTurnAndMoveAsTheySay()
    {
        var smoke = Start<CFX_AutoStopLoopedEffect>().transform;
        // References are taken before time runs, because the fireworks object is expected to be
        // destroyed.
        GameObject fireworks = smoke.parent.Find("Fireworks").gameObject, sparkles = smoke.parent.Find("Sparkles").gameObject;
        Transform spinner = Play.Find<CFX_AutoRotate>().transform, debris = Play.Find<CFX_Demo_RandomDir>().transform;
        Transform camera = Play.Find<CFX_Demo_RotateCamera>().transform;
        Vector3 smokeAt = smoke.position, debrisAt = debris.position, cameraAt = camera.position;
        float spin = spinner.eulerAngles.y, distance = Vector3.Distance(camera.position, spinner.position);
        Assert.True(fireworks.GetComponent<ParticleSystem>().isPlaying);

        Engine.RunSeconds(3);
        // Unity's overloaded == makes a destroyed object compare equal to null, which is how
        // destruction is checked here.
        Assert.True(fireworks == null);
        Assert.False(sparkles.activeSelf);
        Assert.False(smoke.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(smoke.GetComponent<CFX_Demo_Translate>().enabled);
        Assert.InRange(smoke.position.z - smokeAt.z, 2.3f, 2.5f);
        // Adding 360 before the modulo keeps the yaw change in 0..360 when the angle wraps. For
        // example, a start of 100 and an end of 10 give (10 - 100 + 360) % 360 = 270.
        Assert.Equal(270f, (spinner.eulerAngles.y - spin + 360) % 360, 1);
        Assert.Equal(0f, debris.eulerAngles.x, 3);
        Assert.Equal(6f, debris.position.y - debrisAt.y, 2);
        // The camera keeps its distance to the spinner, to 2 decimals, while moving more than 5
        // units, so it circles the spinner.
        Assert.Equal(distance, Vector3.Distance(camera.position, spinner.position), 2);
        Assert.True(Vector3.Distance(camera.position, cameraAt) > 5);
    }

    [Fact]
    public void AnimatedPropSwitchesToItsSecondAnimationAfterTheDelay()
    {
        var prop = Start<PlayAnimations>();
        Assert.Equal("TTB_sitidle3", prop.animator.currentState);

        // Exactly delayTime seconds must be enough for the switch from the sitting state to the
        // phone state.
        Engine.RunSeconds(prop.delayTime);
        Assert.Equal("TTB_phonesitidle", prop.animator.currentState);

        // Paused, the switch still holds: the first animation is not started again.
        Play.Press(KeyCode.Escape);
        Engine.RunFrames(10);
        Assert.Equal("TTB_phonesitidle", prop.animator.currentState);
    }

    [Fact]
    public void TestDayNightTurnsSunAndMoonAndSetsTheAmbientLightByTheHour()
    {
        var cycle = Start<TestDayNight>();
        // The object is activated explicitly before any time runs.
        cycle.gameObject.SetActive(true);

        // Half a day is dayLengthInMinutes * 60 / 2 seconds; a 2-minute day gives 60 seconds. At
        // that point the sun points straight down at full intensity and the moon straight up at
        // zero. The ambient intensity is 1 and the skybox tint equals the gradient at 0.5.
        Engine.RunSeconds(cycle.dayLengthInMinutes * 60 / 2);
        Assert.Equal(-1f, cycle.sun.transform.forward.y, 2);
        Assert.Equal(1f, cycle.moon.transform.forward.y, 2);
        Assert.Equal(1f, cycle.sun.intensity, 2);
        Assert.Equal(0f, cycle.moon.intensity, 2);
        Assert.Equal(1f, RenderSettings.ambientIntensity, 2);
        Assert.Equal(cycle.skyboxTint.Evaluate(0.5f), RenderSettings.skybox.GetColor("_Tint"));
    }

    [Fact]
    public void PathDrawsALineAndASphereForEachPointInTheEditor()
    {
        var path = Start<Path>();
        // The counters are read first so that only what this one call draws is compared.
        int lines = Gizmos.linesDrawn, spheres = Gizmos.spheresDrawn;

        // OnDrawGizmos is non-public, so it is invoked through reflection. It must draw one line
        // and one sphere per child point and leave Gizmos.color at the path's color.
        typeof(Path).GetMethod("OnDrawGizmos", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(path, null);
        Assert.Equal(path.transform.childCount, Gizmos.linesDrawn - lines);
        Assert.Equal(path.transform.childCount, Gizmos.spheresDrawn - spheres);
        Assert.Equal(path.color, Gizmos.color);
    }

    [Fact]
    public void ZoneMusicFadesInWhenThePlayerEntersAndOutWhenHeLeaves()
    {
        var zone = Start<SoundsManager>();
        Transform player = GameScene.player.transform;
        player.position = new Vector3(zone.transform.position.x, 1, zone.transform.position.z);

        // Half a second in, the volume is partway between 0.2 and 0.5. By 1.1 seconds it has
        // reached 0.7 to 3 decimals.
        Engine.RunSeconds(0.5f);
        Assert.True(zone.audioSource.isPlaying);
        Assert.InRange(zone.audioSource.volume, 0.2f, 0.5f);
        Engine.RunSeconds(0.6f);
        Assert.Equal(0.7f, zone.audioSource.volume, 3);

        // Leaving mirrors entering: the volume is in mid-range after 0.5 seconds, and the source
        // has stopped by 1.1 seconds.
        player.position = new Vector3(0, 1, 0);
        Engine.RunSeconds(0.5f);
        Assert.InRange(zone.audioSource.volume, 0.2f, 0.5f);
        Engine.RunSeconds(0.6f);
        Assert.False(zone.audioSource.isPlaying);

        // Back in while the music still fades out: the fade-out no longer stops it.
        player.position = new Vector3(zone.transform.position.x, 1, zone.transform.position.z);
        // The 1.5 seconds bring full volume and the 0.5 seconds outside start the fade.
        // Re-entering before the fade ends must leave the source playing at 0.7.
        Engine.RunSeconds(1.5f);
        player.position = new Vector3(0, 1, 0);
        Engine.RunSeconds(0.5f);
        player.position = new Vector3(zone.transform.position.x, 1, zone.transform.position.z);
        Engine.RunSeconds(1.5f);
        Assert.True(zone.audioSource.isPlaying);
        Assert.Equal(0.7f, zone.audioSource.volume, 3);
    }

    [Fact]
    public void SpringPadThrowsThePlayerUpAndPlaysItsAnimation()
    {
        var pad = Start<spring>();
        Transform player = GameScene.player.transform;
        player.position = new Vector3(pad.transform.position.x, 1, pad.transform.position.z);

        // Within 0.3 seconds of standing on the pad, its animator is in the spring state and the
        // player is above y 3.
        Engine.RunSeconds(0.3f);
        Assert.Equal("spring", pad.GetComponent<Animator>().currentState);
        Assert.True(player.position.y > 3);
    }

    [Fact]
    public void PlayerWhoFallsOffTheWorldIsPutBack()
    {
        var respawn = Start<RespawnManager>();
        Transform player = GameScene.player.transform;
        // The player is put at z -80, off the world. Within 2.5 seconds it must stand at
        // respawnPlace in x and z, at y about 1.
        player.position = new Vector3(0, 1, -80);

        Engine.RunSeconds(2.5f);
        Assert.Equal(respawn.respawnPlace.position.x, player.position.x, 2);
        Assert.Equal(respawn.respawnPlace.position.z, player.position.z, 2);
        Assert.Equal(1f, player.position.y, 1);
    }

    [Fact]
    public void TheHandTruckAndOtherThingsThatFallTakeTheirOwnRespawnPoses()
    {
        var respawn = Start<RespawnManager>();
        Transform phone = GameScene.phone.transform, truck = GameScene.handTruck.transform;
        phone.position = new Vector3(0, 1, -80);
        // The phone is tipped 90 degrees so that the rotation check shows the respawn also resets
        // orientation. Each object uses its own target: elseThings for the phone and
        // handTruckRespawn for the truck.
        phone.rotation = Quaternion.Euler(0, 0, 90);
        truck.position = new Vector3(5, 1, -80);

        Engine.RunSeconds(2.5f);
        Assert.Equal(respawn.elseThings.position.x, phone.position.x, 2);
        Assert.Equal(respawn.elseThings.position.z, phone.position.z, 2);
        Assert.Equal(respawn.elseThings.rotation, phone.rotation);
        Assert.Equal(respawn.handTruckRespawn.position.x, truck.position.x, 2);
        Assert.Equal(respawn.handTruckRespawn.position.z, truck.position.z, 2);
        Assert.Equal(respawn.handTruckRespawn.rotation, truck.rotation);
    }

    [Fact]
    public void YSwitchesToTheFreeCameraThatFliesAndWhoseKeysChangeTheStoreLevelsAndGiveXP()
    {
        var manager = Start<TestManager>();
        // Y switches from the player to FreePlayer at once, without running a frame.
        Play.Press(KeyCode.Y);
        Assert.True(manager.FreePlayer.activeInHierarchy);
        Assert.False(manager.player.activeInHierarchy);

        Transform free = manager.FreePlayer.transform;
        Vector3 at = free.position;
        // Full Vertical input for one second moves the camera 5 units in z, which is 5 units per
        // second. One frame of Mouse X at 1 turns it 5 degrees.
        Input.SetAxis("Vertical", 1);
        Engine.RunSeconds(1);
        Input.SetAxis("Vertical", 0);
        Assert.Equal(5f, free.position.z - at.z, 3);
        Input.SetAxis("Mouse X", 1);
        Engine.RunFrame();
        Input.SetAxis("Mouse X", 0);
        Assert.Equal(5f, free.eulerAngles.y, 2);

        Play.Press(KeyCode.L);
        // After L the level is 2 and the XP is 44 (50 - 6).
        Assert.Equal(2, LevelManagerScript.instance.GetLevel());
        Assert.Equal(50 - 6, LevelManagerScript.instance.GetXP());

        CandyStoreManager store = CandyStoreManager.instance;
        // Get returns object, so the result is cast to GameObject before its transform is used.
        Transform space = ((GameObject)store.Get("storSpaceLevel")).transform, decorations = ((GameObject)store.Get("storDecorationsLevel")).transform;
        Play.Press(KeyCode.M);
        Play.Press(KeyCode.K);
        // After M and K both levels are 0: space child 0 is hidden and decoration child 0 is
        // shown. N and J lower both to -1, which flips that visibility.
        Assert.Equal(0, store.GetCurrentSpaceLevel());
        Assert.Equal(0, store.GetCurrentDecorationLevel());
        Assert.False(space.GetChild(0).gameObject.activeSelf);
        Assert.True(decorations.GetChild(0).gameObject.activeSelf);
        Play.Press(KeyCode.N);
        Play.Press(KeyCode.J);
        Assert.Equal(-1, store.GetCurrentSpaceLevel());
        Assert.Equal(-1, store.GetCurrentDecorationLevel());
        Assert.True(space.GetChild(0).gameObject.activeSelf);
        Assert.False(decorations.GetChild(0).gameObject.activeSelf);

        Play.Press(KeyCode.Y);
        // A second Y restores the player and its camera and hides FreePlayer.
        Assert.True(manager.player.activeInHierarchy);
        Assert.True(manager.playerCamera.activeInHierarchy);
        Assert.False(manager.FreePlayer.activeInHierarchy);
    }

    [Fact]
    public void LoadingScreenShowsOneOfItsImages()
    {
        // Start<T> is not used here, because the loader must be found before a game is created.
        // Creating the game named Street must show the loading screen with a sprite taken from its
        // images list.
        Play.Start();
        var loader = Play.Find<RandomImageLoader>();
        Play.Tap("NewGameButton");
        Play.Find<NewGameScript>().nameInput.text = "Street";
        Play.Tap("CreateButton");
        Assert.True(loader.gameObject.activeInHierarchy);
        Assert.Contains(loader.displayImage.sprite, loader.images);
    }
}

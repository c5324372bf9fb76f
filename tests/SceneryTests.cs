/*
 * Checks scripted scares, traps and ambient effects by entering their triggers with the player
 * built in the constructor and reading back the results. The results are forces accumulated on
 * Rigidbody objects, active states, the player's position and speed, static flags,
 * RenderSettings.fog, and whether a VideoGlitchBrokenCamera sits on the camera. Objects a trigger
 * pushes get a Rigidbody through WithBody before the first frame, so Force can read what was
 * applied. Many tests enter a trigger twice and check that the result did not double, which is how
 * firing once is shown.
 */
using Ibuprogames.VideoGlitchesAsset;
using UnityEngine;
using Xunit;

/// <summary>
/// Scripted scares and traps, and the ambient effects.
/// </summary>
public class SceneryTests : GameTest
{
    public SceneryTests()
    {
        BuildPlayer();
        Frames(1);
    }

    /// <summary>
    /// Returns the sum of forces added to the body since its last physics step, so repeated pushes
    /// add up.
    /// </summary>
    private static Vector3 Force(GameObject body) => body.GetComponent<Rigidbody>().GetAccumulatedForce();

    /// <summary>
    /// Adds the Rigidbody and returns the same object so a position can be set in the same
    /// expression.
    /// </summary>
    private static GameObject WithBody(GameObject gameObject)
    {
        gameObject.AddComponent<Rigidbody>();
        return gameObject;
    }

    [Fact]
    public void Scare_StartsTheMonster_ThrowsTheDoor_GlitchesTheCameraFor5Seconds()
    {
        Trigger1 trigger = Placed<Trigger1>();
        WithBody(trigger.DoorZombie);
        Frames(1);
        // Entered twice, but the door force stays at 440 rather than 880, so the scare fires once.
        Enter(trigger);
        Enter(trigger);
        Assert.True(trigger.Monster.activeSelf);
        Assert.Equal(440, Force(trigger.DoorZombie).x);
        Assert.True(trigger.GetComponent<AudioSource>().isPlaying);
        // The broken-camera glitch lasts 5 seconds: it is present at 4.9 and removed by 5.1.
        Seconds(4.9f);
        Assert.NotNull(Camera.GetComponent<VideoGlitchBrokenCamera>());
        Seconds(0.2f);
        Assert.Null(Camera.GetComponent<VideoGlitchBrokenCamera>());
    }

    [Fact]
    public void Scares_WaitForTheirKeyOrCard_AndFireOnce()
    {
        ThreeScream1 scream = Placed<ThreeScream1>();
        TriggerZombieDownThree fall = Placed<TriggerZombieDownThree>();
        WithBody(fall.Zombie);
        fall.Box.SetActive(true);
        PsihSound psih = Placed<PsihSound>();
        WithBody(psih.Shkaff);
        MonsterRegistratura registry = Placed<MonsterRegistratura>();
        TriggerHunter hunter = Placed<TriggerHunter>();
        TrigMonitor monitor = Placed<TrigMonitor>();
        WithBody(monitor.Monitor);
        MonoBehaviour[] triggers = { scream, fall, psih, registry, hunter, monitor };
        Frames(1);
        // The first pass runs without the key and card flags. Only the monitor, which needs none
        // of them, fires, pushing with 500 on z.
        foreach (MonoBehaviour trigger in triggers)
        {
            Enter(trigger);
        }
        Assert.False(scream.Particles.activeSelf);
        Assert.True(fall.Box.activeSelf);
        Assert.Equal(0, Force(psih.Shkaff).x);
        Assert.Equal(0, Varibles.MonsterLarry);
        Assert.False(hunter.Hunter.activeSelf);
        Assert.Equal(500, Force(monitor.Monitor).z);

        // With Key2, KeyRegistratura and kartochka set, each trigger is entered twice. Every scare
        // fires once: the pushes read -220 and 200, MonsterLarry is 1, and the monitor stays at
        // 500.
        VariblessTree.Key2 = Varibles.KeyRegistratura = Varibles.kartochka = true;
        foreach (MonoBehaviour trigger in triggers)
        {
            Enter(trigger);
            Enter(trigger);
        }
        Assert.True(scream.Particles.activeSelf);
        Assert.False(fall.Box.activeSelf);
        Assert.Equal(-220, Force(fall.Zombie).z);
        Assert.Equal(200, Force(psih.Shkaff).x);
        Assert.Equal(1, Varibles.MonsterLarry);
        Assert.True(hunter.Hunter.activeSelf);
        Assert.Equal(500, Force(monitor.Monitor).z);
        Seconds(1.6f);
        // Exactly one glitch component is on the camera 1.6 seconds in, and none after 2.1
        // seconds.
        Assert.Single(new[] { Camera.GetComponent<VideoGlitchBrokenCamera>() }, c => c != null);
        Seconds(0.5f);
        Assert.Null(Camera.GetComponent<VideoGlitchBrokenCamera>());
    }

    [Fact]
    public void PressTrap_CrushesThePlayerAtItsLimit_StandsTheCabinetBackUp_EndStopsIt()
    {
        TrigTpress trap = Placed<TrigTpress>();
        // The wall starts at z -73.55 and the cabinet at (5, 0, 5). Entering ShkaffT1 twice pushes
        // the cabinet once with -2600 on z and starts its music. The cabinet is then moved and
        // tipped so its reset can be seen.
        trap.Wall.transform.position = new Vector3(0, 0, -73.55f);
        WithBody(trap.Shkaff1).transform.position = new Vector3(5, 0, 5);
        ShkaffT1 cabinet = Placed<ShkaffT1>();
        cabinet.Skaff = trap.Shkaff1;
        cabinet.Music = trap.Shkaff1music;
        ThreeRun hint = Placed<ThreeRun>();
        Frames(1);
        Enter(cabinet);
        Enter(cabinet);
        Assert.Equal(-2600, Force(trap.Shkaff1).z);
        Assert.True(trap.Shkaff1music.activeSelf);
        trap.Shkaff1.transform.SetPositionAndRotation(new Vector3(5, 0, 3), Quaternion.Euler(90, 0, 0));

        // Entering the press shows the run hint and the wall sound. After 11 frames the player's
        // speed is 4, and by frame 16 the player is crushed. The player is respawned at (3, 1,
        // -67), the wall is back at -73.55, speed is 2, and the cabinet stands at its start with
        // its music off. The death message follows a frame later.
        Enter(trap);
        Frames(1);
        Assert.True(hint.TableRun.activeSelf);
        Assert.True(trap.WallSound.activeSelf);
        Frames(10);
        Assert.Equal(4, VariblesGlobal.Speed);
        Frames(5);
        Assert.Equal(new Vector3(3, 1, -67).ToString(), Player.transform.position.ToString());
        Assert.Equal(-73.55f, trap.Wall.transform.position.z);
        Assert.Equal(2, VariblesGlobal.Speed);
        Assert.Equal(new Vector3(5, 0, 5).ToString(), trap.Shkaff1.transform.position.ToString());
        Assert.False(trap.Shkaff1music.activeSelf);
        Frames(1);
        Assert.Equal("You died.", ShownV3);
        Assert.False(hint.TableRun.activeSelf);
        // The total reaching -5200 shows that the cabinet push fired again after the reset.
        Enter(cabinet);
        Assert.Equal(-5200, Force(trap.Shkaff1).z);

        // With the end trigger entered after the press, both objects are deactivated on the next
        // frame.
        TrigTpressEnd end = Placed<TrigTpressEnd>();
        Enter(trap);
        Enter(end);
        Frames(1);
        Assert.False(trap.gameObject.activeSelf);
        Assert.False(end.gameObject.activeSelf);
    }

    [Fact]
    public void ToiletScare_LocksControls_BlackScreen_ThenRestoresOnce()
    {
        TrigTyalet scare = Placed<TrigTyalet>();
        scare.Controll1.SetActive(true);
        Frames(1);
        // Entering moves the player to x 38.38, hides Controll1 and shows the monster. After 1.25
        // seconds the shot plays and the screen goes black. After 4.25 seconds the player is at
        // (40, 1, -90) with Controll2 and both flags on. A frame later the trigger deactivates
        // itself.
        Enter(scare);
        Assert.True(scare.Monster.activeSelf);
        Assert.False(scare.Controll1.activeSelf);
        Assert.False(VariblesGlobal.ControllOff);
        Assert.Equal(38.38f, Player.transform.position.x);
        Assert.True(Steps.VoiceHurt.activeSelf);
        Seconds(1.25f);
        Assert.True(scare.SoundShot.activeSelf);
        Assert.True(scare.BlackScreen.activeSelf);
        Assert.False(scare.Monster.activeSelf);
        Seconds(3);
        Assert.Equal(new Vector3(40, 1, -90).ToString(), Player.transform.position.ToString());
        Assert.True(scare.Controll2.activeSelf);
        Assert.True(VariblesGlobal.CameraOff && VariblesGlobal.ControllOff);
        Assert.False(scare.BlackScreen.activeSelf);
        Frames(1);
        Assert.False(scare.gameObject.activeSelf);
    }

    [Fact]
    public void LiftShaft_HurtsThePlayer_DeathAfter2Seconds_CameraHeldWhileInside()
    {
        LiftTrigger shaft = Placed<LiftTrigger>();
        LiftTrigger2 view = Placed<LiftTrigger2>(0, 0, 0);
        // The monster camera is placed at z -10 behind the view trigger. While the player is
        // inside, the camera turns to yaw 180 and CameraOff is cleared; leaving sets it again.
        view.MonsterCamera.position = new Vector3(0, 0, -10);
        Frames(1);
        Enter(view);
        Assert.False(VariblesGlobal.CameraOff);
        Assert.Equal(180, Camera.transform.eulerAngles.y, 3);
        Leave(view);
        Assert.True(VariblesGlobal.CameraOff);

        // The shaft kills after 2 seconds. The player is unmoved at 1.9 and respawned at (27, 2,
        // -64) by 2.1, the message shows a frame later, and the hurt voice goes off after another
        // second.
        Enter(shaft);
        Assert.True(shaft.SoundDeath.activeSelf);
        Seconds(1.9f);
        Assert.Equal(0, Player.transform.position.x);
        Seconds(0.2f);
        Assert.Equal(new Vector3(27, 2, -64).ToString(), Player.transform.position.ToString());
        Assert.False(shaft.SoundDeath.activeSelf);
        Assert.True(Steps.VoiceHurt.activeSelf);
        Frames(1);
        Assert.Equal("You fell to death in the elevator shaft. Try another way.", ShownV3);
        Seconds(1);
        Assert.False(Steps.VoiceHurt.activeSelf);
    }

    [Fact]
    public void TeacherScare_BlinksTheScreen_CatchesThePlayer_EndsAtItsMark()
    {
        TriggerTwo1 trigger = Placed<TriggerTwo1>();
        // The trigger and the teacher are cross-wired by hand, and the teacher starts inactive so
        // that entering the trigger is what brings her in.
        Teacher teacher = Placed<Teacher>(25, 0.6f, -18.5f);
        trigger.Teacher = teacher.gameObject;
        teacher.BlackScreen = trigger.BlackScreen;
        teacher.Trigger1 = trigger.gameObject;
        teacher.TargetMonster.transform.position = new Vector3(10, 0.6f, -18.5f);
        teacher.gameObject.SetActive(false);
        Frames(1);
        Enter(trigger);
        Assert.True(trigger.BlackScreen.activeSelf);
        // The screen blinks: it is black on entry, off by frame 16 and black again 15 frames
        // later. Within a second the player is moved to (15, 2, -4), FogTimer is reset to 0, the
        // teacher is hidden and Control1 is back.
        Frames(2);
        Assert.Equal(20.6f, Player.transform.position.x);
        Assert.True(teacher.ControlArrow1.activeSelf);
        Assert.False(VariblesGlobal.CameraOff);
        Frames(14);
        Assert.False(trigger.BlackScreen.activeSelf);
        Frames(15);
        Assert.True(trigger.BlackScreen.activeSelf);
        Seconds(1);
        Assert.Equal(new Vector3(15, 2, -4).ToString(), Player.transform.position.ToString());
        Assert.Equal(0, TriggerTwo1.FogTimer);
        Assert.False(teacher.gameObject.activeSelf);
        Assert.False(trigger.BlackScreen.activeSelf);
        Assert.True(teacher.Control1.activeSelf);

        // With her mark moved, entering again deactivates the trigger within two frames and sets
        // MoveOff.
        teacher.TargetMonster.transform.position = new Vector3(32, 2, -18);
        Enter(trigger);
        Frames(2);
        Assert.False(trigger.gameObject.activeSelf);
        Assert.True(VariblesGlobal.MoveOff);
    }

    [Fact]
    public void TriggersOnEntry_MoveThePlayerOrStartTheirObjects()
    {
        PodvalEnter cellar = Placed<PodvalEnter>();
        PodvalExit cellarExit = Placed<PodvalExit>();
        TriggerThunter thunter = Placed<TriggerThunter>();
        TriggerPodval podval = Placed<TriggerPodval>();
        TriggerSkaff skaff = Placed<TriggerSkaff>();
        WithBody(skaff.Shkaff);
        Frames(1);
        // The cellar triggers move the player along z: entry sets -62, with the distribution-box
        // hint shown two frames later, and exit sets -45.
        Enter(cellar);
        Assert.Equal(-62, Player.transform.position.z);
        Frames(2);
        Assert.Equal("Turn the electrical distribution boxes on.", Shown);
        Enter(cellarExit);
        Assert.Equal(-45, Player.transform.position.z);
        Enter(thunter);
        Enter(podval);
        Enter(skaff);
        Assert.True(thunter.Hunter.activeSelf);
        Assert.True(podval.Girl2.activeSelf);
        Assert.True(skaff.SoundShkaff.activeSelf);
        Assert.Equal(-755, Force(skaff.Shkaff).x);
    }

    [Fact]
    public void Ambient_FogFlickers()
    {
        // Fog follows a frame schedule: off by frame 50, on at 51, then off and on every 10 frames
        // (61, 71, 81), and on again 321 frames after that.
        RenderSettings.fog = true;
        Add<fog>();
        Frames(50);
        Assert.False(RenderSettings.fog);
        Frames(1);
        Assert.True(RenderSettings.fog);
        Frames(10);
        Assert.False(RenderSettings.fog);
        Frames(10);
        Assert.True(RenderSettings.fog);
        Frames(10);
        Assert.False(RenderSettings.fog);
        Frames(321);
        Assert.True(RenderSettings.fog);
    }

    [Fact]
    public void Ambient_TvFlashesFor10Frames_SwaySettles_ShowAndHideAtStart()
    {
        // The TV screen is expected to flash for 10 frames, staying within x 7 to 12, and to hide
        // on frame 11. The sway object stays within 0.11 of x 5 and is still moving after 2000
        // frames. ShowObject enables its renderer, and HideObject deactivates its own object.
        ScreenTV tv = Placed<ScreenTV>();
        tv.ScreenTVp.transform.position = new Vector3(10, 10, 0);
        MoveScriptYEY sway = Add<MoveScriptYEY>("Sway", 5, 0, 0);
        ShowObject shown = Add<ShowObject>();
        shown.GetComponent<Renderer>().enabled = false;
        HideObject hidden = Add<HideObject>();
        Frames(10);
        Assert.True(tv.ScreenTVp.activeSelf);
        Assert.InRange(tv.ScreenTVp.transform.position.x, 7, 12);
        Assert.True(shown.GetComponent<Renderer>().enabled);
        Assert.False(hidden.gameObject.activeSelf);
        Assert.InRange(sway.transform.position.x, 4.89f, 5.11f);
        Frames(1);
        Assert.False(tv.ScreenTVp.activeSelf);
        Frames(2000);
        float x = sway.transform.position.x;
        Frames(20);
        Assert.NotEqual(x, sway.transform.position.x);
        Assert.InRange(sway.transform.position.x, 4.89f, 5.11f);
    }
}

/*
 * Exercises monster behaviour against a player built in the constructor. xUnit creates a new
 * instance per test, so each test starts with one player. Each test places a monster at a chosen
 * spot, advances time, and checks Animator bool flags, whether the monster's control, sound and
 * effect objects are active, the static flag classes (VariblesGlobal, VariblesParking,
 * VariblessTree, VariblesTwo, VariblesOne), the death message and where the player respawns. Tap
 * fights are driven either through DefenceUI button methods or by raising VariblesParking.PickLeft
 * and PickRight directly, so those counters are state shared between the test and the monster.
 * Tests that stage several encounters reload Test and rebuild the player between them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Monsters: waking, chasing, attacking, the tap fights, and the player's death or respawn.
/// </summary>
public class MonsterTests : GameTest
{
    public MonsterTests()
    {
        // One frame is stepped after BuildPlayer so the player has run a frame before any monster
        // is placed.
        BuildPlayer();
        Frames(1);
    }

    private static bool Anim(Component monster, string flag) => monster.GetComponent<Animator>().GetBool(flag);

    /// <summary>
    /// Each tap raises both counters by one, the same as one left and one right press.
    /// </summary>
    private static void Taps(int count)
    {
        for (int i = 0; i < count; i++)
        {
            VariblesParking.PickLeft++;
            VariblesParking.PickRight++;
        }
    }

    [Fact]
    public void Monster_ChasesAttacks_TapFightWon()
    {
        mrwhoparking monster = Placed<mrwhoparking>(0, 0, 5);
        DefenceUI buttons = Add<DefenceUI>();
        // After 2 seconds the monster is expected to have closed the five units and be attacking.
        // Its normal control object gives way to the fist one and the kick object shows, while
        // ControllOff is still false.
        Seconds(2);
        Assert.True(Anim(monster, "isAttacking"));
        Assert.True(monster.ControlFist0.activeSelf);
        Assert.False(monster.Control0.activeSelf);
        Assert.False(VariblesGlobal.ControllOff);
        Assert.True(monster.Kick.activeSelf);
        // 101 presses on each side end the fight in the player's favour. The monster dies,
        // Control0 comes back, the fist control hides, and both ControllOff and CameraOff are left
        // true.
        for (int i = 0; i < 101; i++)
        {
            buttons.PickLeft();
            buttons.PickRight();
        }
        Frames(2);
        Assert.True(Anim(monster, "isDie"));
        Assert.False(monster.ControlFist0.activeSelf);
        Assert.True(monster.Control0.activeSelf);
        Assert.True(VariblesGlobal.ControllOff);
        Assert.True(VariblesGlobal.CameraOff);
    }

    [Fact]
    public void TapFightLost_PlayerDiesAndRespawns()
    {
        mrwhoparking monster = Placed<mrwhoparking>(0, 0, 5);
        // With ZombieUP raised and 100 raw taps landing a second in, the fight is lost. The player
        // respawns at x 45.51 with the shocker hint, ZombieUP is cleared, and the monster's
        // controls are reset.
        VariblesParking.ZombieUP = true;
        Seconds(1);
        Taps(100);
        Seconds(3);
        Assert.Equal("You died. Find and use an electric shocker to win.", ShownV3);
        Assert.Equal(45.51f, Player.transform.position.x);
        Assert.False(VariblesParking.ZombieUP);
        Assert.True(monster.Control0.activeSelf);
        Assert.False(monster.ControlFist1.activeSelf);
    }

    [Fact]
    public void HenryParking_KnockedDownByTaps_KilledByShocker_KillsOtherwiseAndWalksOff()
    {
        HenryParking henry = Placed<HenryParking>(0, 0, 5);
        Seconds(2);
        Assert.True(Anim(henry, "isAttacking"));
        // Three tap pairs knock him down; 401 frames later he gets up again and the laugh sound
        // plays.
        Taps(3);
        Frames(2);
        Assert.True(Anim(henry, "isDie"));
        Frames(401);
        Assert.True(Anim(henry, "isUp"));
        Assert.True(henry.LaughtSound.activeSelf);

        SceneManager.LoadScene("Test");
        BuildPlayer();
        henry = Placed<HenryParking>(0, 0, 5);
        DefenceUI buttons = Add<DefenceUI>();
        Seconds(2);
        Assert.True(Steps.VoiceHurt.activeSelf);
        // Two shocker clicks during the attack keep him down past the 401 frames that would
        // otherwise raise him.
        buttons.ElectroshokerClick();
        buttons.ElectroshokerClick();
        Frames(402);
        Assert.True(Anim(henry, "isDie"));

        SceneManager.LoadScene("Test");
        BuildPlayer();
        henry = Placed<HenryParking>(0, 0, 5);
        // Left alone for 4 seconds, he kills the player, who respawns at (20, 2, -15). Within one
        // more second he walks more than 2 units away from where he stood.
        Seconds(4);
        Assert.Equal("You died.", ShownV3);
        // Positions are compared through ToString, so float differences below the printed
        // precision do not fail the check.
        Assert.Equal(new Vector3(20, 2, -15).ToString(), Player.transform.position.ToString());
        Assert.True(henry.Control0.activeSelf);
        Vector3 stood = henry.transform.position;
        Seconds(1);
        Assert.True(Vector3.Distance(stood, henry.transform.position) > 2);
    }

    [Fact]
    public void GrateZombies_WinTheTapFight_NextFightNeedsNewTaps_LostIfEveryGrateIsOpen_ResetKeepsThemDown()
    {
        VariblessTree.ZombiesResetka = false;
        ZombieReshetkaT3_1 zombie = Placed<ZombieReshetkaT3_1>(0, 0, 3);
        VariblessTree.ElectrKey1 = true;
        // Once ElectrKey1 is set, the first grate zombie attacks within a second, and two tap
        // pairs win. The win shows its Death object and leaves ControllOff true.
        Seconds(1);
        Assert.True(Anim(zombie, "isAttack"));
        Assert.True(zombie.fistLeft.activeSelf);
        Taps(2);
        Seconds(3);
        Assert.True(zombie.Death.activeSelf);
        Assert.True(Anim(zombie, "isDie"));
        Assert.True(VariblesGlobal.ControllOff);
        Placed<ZombieReshetkaT3_2>(0, 0, 3);
        VariblessTree.ElectrKey2 = true;
        // No new taps are made for the second grate, so that fight is lost and the player dies.
        Seconds(4);
        Assert.Equal("You died.", ShownV3);
        // Clearing ZombiesResetka again, setting ElectrKey1 and moving the player to the origin
        // makes the first zombie raise its fist once more.
        VariblessTree.ZombiesResetka = false;
        VariblessTree.ElectrKey1 = true;
        MovePlayer(0, 0, 0);
        Seconds(1);
        Assert.True(zombie.fistLeft.activeSelf);

        SceneManager.LoadScene("Test");
        BuildPlayer();
        VariblessTree.ZombiesResetka = false;
        ZombieReshetkaT3_2 second = Placed<ZombieReshetkaT3_2>(0, 0, 3);
        ZombieReshetkaT3_3 third = Placed<ZombieReshetkaT3_3>(3, 0, 0);
        // With ElectrKey4all set, the fight is lost even with 1000 counted taps on each side. The
        // loss respawns the player at (27, 2, -67), sets ZombiesResetka and clears ElectrKey4all.
        VariblessTree.ElectrKey4all = true;
        VariblesParking.PickLeft = VariblesParking.PickRight = 1000;
        Seconds(4);
        Assert.Equal(new Vector3(27, 2, -67).ToString(), Player.transform.position.ToString());
        Assert.Equal("You died.", ShownV3);
        Assert.True(VariblessTree.ZombiesResetka);
        Assert.False(VariblessTree.ElectrKey4all);
        Assert.False(second.Death.activeSelf || third.Death.activeSelf);
        // After that reset, setting the keys for grates two and three does not wake them: the
        // second zombie stays at its spot and neither voice plays.
        VariblessTree.ElectrKey2 = VariblessTree.ElectrKey3 = true;
        Seconds(1);
        Assert.Equal(new Vector3(0, 0, 3).ToString(), second.transform.position.ToString());
        Assert.False(second.Voice.activeSelf || third.Voice.activeSelf);
    }

    [Fact]
    public void ZombieThreeLast_WokenByTheDoor_DefeatClosesTheDoorAgain()
    {
        ZombieThreeLast zombie = Placed<ZombieThreeLast>(0, 0, 3);
        DoorT1 door = Add<DoorT1>();
        // The zombie starts lying down (isDie). Entering the door trigger sets ZombieLast and the
        // scream within 1.5 seconds, and the player is killed 3 seconds later, which clears
        // ZombieLast. After 3 more seconds ZombieLastCloseDoor is clear and the door has swung
        // back to between 0 and 1 degree.
        Seconds(1);
        Assert.True(Anim(zombie, "isDie"));
        Enter(door);
        Seconds(1.5f);
        Assert.True(VariblessTree.ZombieLast);
        Assert.True(zombie.VoiceAAA.activeSelf);
        Seconds(3);
        Assert.Equal("You died.", ShownV3);
        Assert.False(VariblessTree.ZombieLast);
        Seconds(3);
        Assert.False(VariblessTree.ZombieLastCloseDoor);
        Assert.InRange(door.transform.eulerAngles.y, 0, 1);
    }

    [Fact]
    public void Hunter666Two_BeatenOnlyByTheElectroshocker()
    {
        // Both Electrical flags are set before the hunter is placed.
        VariblesTwo.Electrical1 = VariblesTwo.Electrical2 = true;
        Hunter666Two hunter = Placed<Hunter666Two>(0, 0, 4);
        DefenceUI buttons = Add<DefenceUI>();
        Seconds(1);
        Assert.True(Anim(hunter, "isAttack2"));
        Assert.True(Steps.VoiceHurt.activeSelf);
        // 50 tap pairs do not stop the hunter: the player respawns at (28, 2, -25) with the
        // shocker hint, and the hunter's Death object stays off.
        Taps(50);
        Seconds(3);
        Assert.Equal("You died. Find the electric shocker and stun the monster.", ShownV3);
        Assert.Equal(new Vector3(28, 2, -25).ToString(), Player.transform.position.ToString());
        Assert.False(hunter.Death.activeSelf);

        // The player is moved within two units of the hunter. One shocker click then kills it
        // within 2.5 seconds, resets PickLeft to 0 and sets CameraOff.
        MovePlayer(0, 0, 2);
        Seconds(1);
        buttons.ElectroshokerClick();
        Seconds(2.5f);
        Assert.True(hunter.Death.activeSelf);
        Assert.True(Anim(hunter, "isDie"));
        Assert.Equal(0, VariblesParking.PickLeft);
        Assert.True(VariblesGlobal.CameraOff);
    }

    [Fact]
    public void DogOne_GoesForMeatInReachInsteadOfThePlayer()
    {
        DogOne dog = Placed<DogOne>(0, 0, 0);
        MovePlayer(0, 0, 8);
        // The dog stands at the origin, the meat (tagged Meat) 4 units away at z -4, and the
        // player 8 units away at z 8. The dog is expected to go to the meat and eat rather than
        // bark.
        GameObject meat = Obj("Meat", 0, 0, -4, "Meat");
        Seconds(1.5f);
        Assert.True(dog.transform.position.z < -1);
        Assert.True(Anim(dog, "isEat"));
        Assert.True(dog.VoiceEat.activeSelf);
        Assert.False(dog.Voice.activeSelf);
        // Once the meat is deactivated and the player moves to z 3, the dog barks and turns back
        // toward the player.
        meat.SetActive(false);
        MovePlayer(0, 0, 3);
        Seconds(1);
        Assert.True(dog.Voice.activeSelf);
        Assert.True(dog.transform.position.z > -3);
    }

    [Fact]
    public void DogOne2_ChasesAndKills_RestoresTheMeatButton_RunsAtTheHunterWhenCalled()
    {
        DogOne2 dog = Placed<DogOne2>(22.18f, 1, -4);
        // The meat button is hidden with MeatInUI set. The player's death is expected to show the
        // button again, respawn the player at (46, 2, -3) and set the static State back to 0.
        dog.MeatUI.SetActive(false);
        VariblesOne.MeatInUI = true;
        MovePlayer(22.18f, 1, 2);
        Seconds(2);
        Assert.True(dog.ControlFist0.activeSelf);
        Assert.True(Steps.VoiceHurt.activeSelf);
        Seconds(5);
        Assert.Equal("You died.", ShownV3);
        Assert.Equal(new Vector3(46, 2, -3).ToString(), Player.transform.position.ToString());
        Assert.True(dog.MeatUI.activeSelf);
        Assert.Equal(0, DogOne2.State);

        // Raising DogHunterActivate moves the dog to State 667 within 5 seconds, attacking with
        // the kick object shown.
        VariblesOne.DogHunterActivate = true;
        Seconds(5);
        Assert.Equal(667, DogOne2.State);
        Assert.True(dog.Kick.activeSelf);
        Assert.True(Anim(dog, "isAttacking"));

        // State is static, so a fresh dog in a reloaded scene, with DogHunterActivate cleared, is
        // checked to start from 0 again.
        SceneManager.LoadScene("Test");
        BuildPlayer();
        VariblesOne.DogHunterActivate = false;
        Placed<DogOne2>(22.18f, 1, -4);
        Frames(1);
        Assert.Equal(0, DogOne2.State);
    }

    [Fact]
    public void MonstersOfOneKind_EachAnimatesItself()
    {
        // Two instances of each type placed in different situations show that animator flags are
        // kept per instance. The far dog eats while the near one idles, and both rising zombies
        // stand up.
        DogT1 eating = Placed<DogT1>(0, 0, 40);
        DogT1 watching = Placed<DogT1>(0, 0, -4);
        ZombieDieUp2 first = Placed<ZombieDieUp2>(7, 0, 0);
        ZombieDieUp2 second = Placed<ZombieDieUp2>(-7, 0, 0);
        VariblesParking.ZombieUP = true;
        Frames(15);
        Assert.True(Anim(eating, "isEat"));
        Assert.True(Anim(watching, "isIdle"));
        Assert.True(Anim(first, "isUp") && Anim(second, "isUp"));
    }

    [Fact]
    public void Granny_FollowsWithin14Units_OpensTheExitGrate_FallsBehindBeyond_FollowsAgainWhenNearer()
    {
        // With VariblessTree.ZombieUP raised and the player 6 units away, GrannyForMe is set. At
        // 12 units she follows past z 3 with footsteps, and the hint asks the player to come
        // nearer.
        VariblessTree.ZombieUP = true;
        Granny granny = Placed<Granny>(0, 0, 0);
        DoorReshetkaExit grate = Add<DoorReshetkaExit>("Grate", 50, 0, 0);
        MovePlayer(0, 0, 6);
        Frames(2);
        Assert.True(VariblessTree.GrannyForMe);
        MovePlayer(0, 0, 12);
        Seconds(1);
        Assert.True(granny.transform.position.z > 3);
        Assert.True(granny.SoundSteps.activeSelf);
        Assert.Equal("Granny fell behind, come nearer to her.", Shown);
        // Entering the exit grate while she follows swings it open to between 85 and 90 degrees
        // within 3 seconds.
        Enter(grate);
        Seconds(3);
        Assert.InRange(grate.transform.eulerAngles.y, 85, 90);

        // At 40 units she stops following: GrannyForMe and the footsteps go off. Moving back to 10
        // units ahead of her makes her follow more than 2 units within a second.
        MovePlayer(0, 0, 40);
        Frames(2);
        Assert.False(VariblessTree.GrannyForMe);
        Assert.False(granny.SoundSteps.activeSelf);
        float behind = granny.transform.position.z;
        MovePlayer(0, 0, behind + 10);
        Seconds(1);
        Assert.True(granny.transform.position.z > behind + 2);
        // Clearing ZombieUP returns her to her starting point at the origin.
        VariblessTree.ZombieUP = false;
        Frames(2);
        Assert.Equal(new Vector3(0, 0, 0).ToString(), granny.transform.position.ToString());
    }

    [Fact]
    public void RisingZombies_HoldOneAnimatorFlag_ThroughAttackAndDeath()
    {
        // Assert.Single over these four flags checks that exactly one is true, both during the
        // attack and after death.
        string[] flags = { "isDie", "isWalking", "isUp", "isAttack" };
        foreach (bool second in new[] { false, true })
        {
            SceneManager.LoadScene("Test");
            BuildPlayer();
            MonoBehaviour zombie = second ? Placed<ZombieUpThree2>(0, 0, 4) : Placed<ZombieUpThree1>(0, 0, 4);
            TriggerZombieUpthree trigger = Add<TriggerZombieUpthree>();
            Frames(1);
            Enter(trigger);
            Seconds(2.5f);
            Assert.True(Anim(zombie, "isAttack"));
            Assert.Single(flags, f => Anim(zombie, f));
            // While the zombie attacks, player speed is 3. About 1.2 seconds later the player is
            // killed and respawned at x 45.51, ZombieUP is cleared, and the zombie lies back at
            // (0, 0, 4).
            Assert.Equal(3, VariblesGlobal.Speed);
            Seconds(1.2f);
            Assert.Equal("You died.", ShownV3);
            Assert.Equal(45.51f, Player.transform.position.x);
            Assert.False(VariblessTree.ZombieUP);
            Assert.True(Anim(zombie, "isDie"));
            Assert.Single(flags, f => Anim(zombie, f));
            Assert.Equal(new Vector3(0, 0, 4).ToString(), zombie.transform.position.ToString());
        }
    }

    [Fact]
    public void ParkingZombies_WakeOnTheFlag_KillOnReach_LieDownAgain()
    {
        ZombDieUp zombie = Placed<ZombDieUp>(0, 0, 4);
        ZombieDieUp2 quick = Placed<ZombieDieUp2>(40, 0, 4);
        // The player is moved beside the ZombieDieUp2 at x 40 while the ZombDieUp still lies.
        // Raising ZombieUP leads to a kill within a second, which clears the flag.
        MovePlayer(40, 0, 0);
        Seconds(1);
        Assert.True(Anim(zombie, "isDie"));
        VariblesParking.ZombieUP = true;
        Seconds(1);
        Assert.Equal(45.51f, Player.transform.position.x);
        Assert.Equal("You died.", ShownV3);
        Assert.False(VariblesParking.ZombieUP);

        // With the quick zombie gone and the player at the origin, the ZombDieUp sequence is
        // timed. It walks after 0.5 seconds with player speed 3, attacks with its voice by 1.5,
        // and kills by 2.5. One frame later it lies back at (0, 0, 4), with speed restored to 2.
        Object.Destroy(quick.gameObject);
        MovePlayer(0, 0, 0);
        VariblesParking.ZombieUP = true;
        Seconds(0.5f);
        Assert.True(Anim(zombie, "isWalking"));
        Assert.Equal(3, VariblesGlobal.Speed);
        Seconds(1);
        Assert.True(Anim(zombie, "isAttack"));
        Assert.True(zombie.Voice2.activeSelf);
        Seconds(1);
        Assert.Equal(45.51f, Player.transform.position.x);
        Assert.False(zombie.Voice2.activeSelf);
        Frames(1);
        Assert.True(Anim(zombie, "isDie"));
        Assert.Equal(new Vector3(0, 0, 4).ToString(), zombie.transform.position.ToString());
        Assert.Equal(2, VariblesGlobal.Speed);
    }

    [Fact]
    public void LarryMesh_HidesTheFlashlight_BitesThreeTimes_DiesOnlyToTenDefences()
    {
        foreach (bool defended in new[] { false, true })
        {
            SceneManager.LoadScene("Test");
            BuildPlayer();
            // FonarShow switches the flashlight on so the test can see Larry switch it off.
            MeSoundSteps.FonarShow();
            Varibles.LarryAttack = true;
            LarryMesh larry = Placed<LarryMesh>(0, 0, 4);
            DefenceUI buttons = Add<DefenceUI>();
            Seconds(1);
            Assert.False(MeSoundSteps.FonarStatus);
            Assert.False(larry.GetComponent<Collider>().enabled);
            Assert.True(larry.BloodScreen.activeSelf);
            // In the defended pass, ten DevenceARA presses during the attack kill Larry. Without
            // them the player dies and respawns at x 19.27. PlayerLife ends at 3 in both passes,
            // and the death message is empty only when defended.
            for (int i = 0; defended && i < 10; i++)
            {
                buttons.DevenceARA();
            }
            Seconds(2.5f);
            Assert.Equal(3, Varibles.PlayerLife);
            Assert.Equal(defended, Anim(larry, "isDie"));
            Assert.Equal(defended, larry.VoiceDeath.activeSelf);
            Assert.Equal(defended ? "" : "You died.", ShownV3);
            Assert.Equal(defended ? 0 : 19.27f, Player.transform.position.x);
        }
    }

    [Fact]
    public void ScriptedMonsters_WalkToTheirMarks_ThenLeaveOrDie()
    {
        HunterHospital hunter = Placed<HunterHospital>(8, 0.1f, -10);
        ZH1 zombie = Placed<ZH1>(0, 0, 10);
        // The marks are placed by hand so each walk has a known length: ZH1 walks 5 units to its
        // mark and is shot dead within 3 seconds.
        zombie.Target.transform.position = new Vector3(0, 0, 5);
        GirlMesh girl = Placed<GirlMesh>(0, 0, 8);
        girl.Target.position = new Vector3(0, 0, 20);
        // Shkaff gets a Rigidbody so the push the hunter gives it can be read back with
        // GetAccumulatedForce.
        hunter.Shkaff.AddComponent<Rigidbody>();
        Frames(1);
        Assert.False(VariblesGlobal.CameraOff);
        Assert.True(girl.MonsterForGirl.activeSelf);
        Seconds(3);
        Assert.True(zombie.GunSound.activeSelf);
        Assert.True(Anim(zombie, "isDie"));
        // Two seconds later the hunter has pushed the cabinet with 10355 on z and started running.
        // By 15 seconds both the hunter and the girl are deactivated, the girl's music plays and
        // CameraOff is set.
        Seconds(2);
        Assert.True(hunter.AudioShkaff.activeSelf);
        Assert.Equal(10355, hunter.Shkaff.GetComponent<Rigidbody>().GetAccumulatedForce().z);
        Assert.True(Anim(hunter, "isRun"));
        Seconds(10);
        Assert.False(hunter.gameObject.activeSelf);
        Assert.False(girl.gameObject.activeSelf);
        Assert.True(girl.BGMusic.activeSelf);
        Assert.True(VariblesGlobal.CameraOff);
    }

    [Fact]
    public void Girls_CatchThePlayerWithin2Units_AndReturnToPatrol()
    {
        GirlTwo_1 patrol = Placed<GirlTwo_1>(0, 0, 6);
        // The patrol targets are pushed away along z. The girl catches the player within a second,
        // respawning them at x 41.64, and her attack voice stops about 3 seconds later.
        patrol.Target1.transform.position = new Vector3(0, 0, 20);
        patrol.Target2.transform.position = new Vector3(0, 0, 30);
        Seconds(1);
        Assert.Equal("You died.", ShownV3);
        Assert.Equal(41.64f, Player.transform.position.x);
        Seconds(3.1f);
        Assert.False(patrol.VoiceAttack.activeSelf);

        // The second girl is placed at the respawn x, 10 units back. She catches the player within
        // a second with a different message, sending them to (27, 2, -64), and is deactivated
        // about 3 seconds later.
        GirlTwo_2 chaser = Placed<GirlTwo_2>(41.64f, 2, -10);
        Seconds(1);
        Assert.Equal("You died. Try another way.", ShownV3);
        Assert.Equal(new Vector3(27, 2, -64).ToString(), Player.transform.position.ToString());
        Seconds(3.1f);
        Assert.False(chaser.gameObject.activeSelf);
    }
}

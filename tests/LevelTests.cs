using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Exits, messages, touch buttons, the flashlight, hurt and death, pick-ups, doors and power.
/// </summary>
public class LevelTests : GameTest
{
    public LevelTests()
    {
        BuildPlayer();
        // Runs a first frame with only the player and the text table in the scene, before any test
        // adds its own objects.
        Frames(1);
    }

    /// <summary>
    /// Both exits refuse and hint until their item is held, and the hint shows one frame after the
    /// trigger. The scene changes are asserted straight after Enter with no frame run, so they
    /// happen inside the trigger message itself. The parking exit goes through UI_loading and
    /// leaves its real target in VariblesGlobal.LoadSceneName, while the school exit loads PreThree
    /// directly.
    /// </summary>
    [Fact]
    public void LevelExits_OnlyWithCardOrExitKey_LastLevelFinishes()
    {
        LoadSceneParking parkingExit = Add<LoadSceneParking>();
        Document card = Add<Document>("Card", 0, 0, 1);
        Frames(1);
        Enter(parkingExit);
        Frames(1);
        Assert.Equal("Take your card in the Registration.", Shown);
        Assert.Equal("Test", SceneName);
        // The card sits one unit from the player and is taken by a tap, which is what lets the
        // second try at the parking exit through.
        Tap(card);
        Enter(parkingExit);
        Assert.Equal("UI_loading", SceneName);
        Assert.Equal("PreParking", VariblesGlobal.LoadSceneName);

        // Loading a scene ends the old one, so the player is built again before the next exit is
        // added.
        BuildPlayer();
        LoadSceneThree schoolExit = Add<LoadSceneThree>();
        Frames(1);
        Enter(schoolExit);
        Frames(1);
        Assert.Equal("Find the Exit key.", Shown);
        VariblesTwo.KeyExit = true;
        Enter(schoolExit);
        Assert.Equal("PreThree", SceneName);

        BuildPlayer();
        // ZombieUP is set first so that FinishScene can be seen clearing it as it loads Finish.
        VariblessTree.ZombieUP = true;
        Enter(Add<FinishScene>());
        Assert.False(VariblessTree.ZombieUP);
        Assert.Equal("Finish", SceneName);
    }

    /// <summary>
    /// In these asserts the main channel's PrintTime counts frames: with 3, the text is up after
    /// three frames and gone after the fourth. The V2 and V3 times count seconds: a time of 1 still
    /// shows after 54 frames and is gone 12 frames later, and a time of 2 still shows at 114 frames
    /// and is gone by 126.
    /// </summary>
    [Fact]
    public void Messages_ThreeChannels_AndEachLevelsObjectiveHint()
    {
        PlayerText.PrintText = "Main";
        PlayerText.PrintTime = 3;
        Frames(3);
        Assert.Equal("Main", Shown);
        Assert.False(Messages.Control0.activeSelf);
        Assert.False(VariblesGlobal.MoveOff);
        Frames(1);
        Assert.Equal("", Shown);
        Assert.True(Messages.Control1.activeSelf);
        Assert.True(VariblesGlobal.MoveOff);

        PlayerText.PrintTextV2 = "Second";
        PlayerText.PrintTimeV2 = 1;
        Seconds(0.9f);
        Assert.Equal("Second", Shown);
        Seconds(0.2f);
        Assert.Equal("", Shown);

        PlayerText.PrintTextV3 = "Third";
        PlayerText.PrintTimeV3 = 2;
        Seconds(1.9f);
        Assert.Equal("Third", ShownV3);
        Seconds(0.2f);
        Assert.Equal("", ShownV3);

        // The hints read the text table held by the VariblesGlobalText object that the base
        // constructor adds. HospitalHistoryTarget gets a FonarIcon because, as the flashlight test
        // shows, it switches that object off on its first frame. With these four targets nothing
        // shows for 54 frames, and target_4 is up by frame 66.
        Add<HospitalHistoryTarget>().FonarIcon = Obj("FonarIcon");
        Add<ParkingHistorytarget>();
        Add<OneHistoryTarget>();
        Add<TwoHistoryTarget>();
        Seconds(0.9f);
        Assert.Equal("", Shown);
        Seconds(0.2f);
        Assert.Equal(VariblesGlobalText.target_4, Shown);
        // The level-three target puts up its own hint within 66 frames, and that hint is gone
        // after a further 420 frames, or seven seconds.
        Add<ThreeHostoryTarget>();
        Seconds(1.1f);
        Assert.StartsWith("Find an instrument", Shown);
        Seconds(7);
        Assert.Equal("", Shown);
    }

    /// <summary>
    /// Both texts are set at once, and the main one takes the box; the V2 text, which has five
    /// seconds, appears only after the two-frame main message ends. NoBlockControll false makes the
    /// message lock the controls, so Control0 is on and MoveOff is set. The flag is expected back
    /// at true on the frame after the main message ends.
    /// </summary>
    [Fact]
    public void Messages_UnblockedMessageKeepsControls_MainChannelWinsOverV2()
    {
        PlayerText.PrintText = "Main";
        PlayerText.PrintTime = 2;
        PlayerText.NoBlockControll = false;
        PlayerText.PrintTextV2 = "Second";
        PlayerText.PrintTimeV2 = 5;
        Frames(2);
        Assert.Equal("Main", Shown);
        Assert.True(Messages.Control0.activeSelf);
        Assert.True(VariblesGlobal.MoveOff);
        Frames(1);
        Assert.True(PlayerText.NoBlockControll);
        Frames(1);
        Assert.Equal("Second", Shown);
    }

    /// <summary>
    /// DefenceUiTwo's arrows move the player, so it is given the player directly, because Add
    /// supplies only components, not fields. Each pick press adds one to its counter and each
    /// defence press adds one to ClickDefence, while the shocker sets PickRight straight to 1000.
    /// The arrow asserts compare the exact positions the buttons are expected to set.
    /// </summary>
    [Fact]
    public void TouchButtons_PickCountersShockerAxeHandArrowsHeld()
    {
        DefenceUI one = Add<DefenceUI>();
        DefenceUiTwo two = Add<DefenceUiTwo>();
        DefenceUIThree three = Add<DefenceUIThree>();
        two.Player = Player;
        FixedButton held = Obj("Held").AddComponent<FixedButton>();
        Frames(1);
        one.PickLeft();
        two.PickLeft();
        three.PickRight();
        Assert.Equal(2, VariblesParking.PickLeft);
        Assert.Equal(1, VariblesParking.PickRight);
        one.DevenceARA();
        two.DevenceARA();
        three.DevenceARA();
        Assert.Equal(3, Varibles.ClickDefence);
        one.ElectroshokerClick();
        Assert.Equal(1000, VariblesParking.PickRight);
        three.ClickHandDrop();
        Assert.True(VariblesGlobal.ClickHandDrop);
        two.ArrowLeft();
        Assert.Equal(22.7f, Player.transform.position.x);
        two.ArrowRight();
        Assert.Equal(-20.96f, Player.transform.position.z);
        held.OnPointerDown(new PointerEventData());
        Assert.True(held.Pressed);
        held.OnPointerUp(new PointerEventData());
        Assert.False(held.Pressed);

        // The axe sets PickLeft to 1000 in place of the count of 2 left by the pick presses. It is
        // still 1000 after 54 frames and back to 0 by frame 66. Running it twice checks that a new
        // swing starts once the last one has reset.
        for (int swing = 0; swing < 2; swing++)
        {
            three.PickLeftAxe();
            Seconds(0.9f);
            Assert.Equal(1000, VariblesParking.PickLeft);
            Seconds(0.2f);
            Assert.Equal(0, VariblesParking.PickLeft);
        }
    }

    /// <summary>
    /// At the hospital start, the player's light and its icon are expected off after one frame.
    /// Taking the flashlight with the hand button turns the player's light on, clears Block and
    /// hides the pick-up, and from then on FonarClick toggles the light.
    /// </summary>
    [Fact]
    public void Flashlight_HiddenAtHospitalStart_PickedUp_ToggledByButton()
    {
        HospitalHistoryTarget target = Add<HospitalHistoryTarget>();
        target.FonarIcon = Obj("FonarIcon");
        DefenceUI buttons = Add<DefenceUI>();
        FonarHospital flashlight = Add<FonarHospital>("Flashlight", 0, 0, 5);
        flashlight.Fonar = Obj("Fonar");
        flashlight.Fonar2 = Obj("Fonar2");
        flashlight.Block = Obj("Block");
        flashlight.BlockPre = Obj("BlockPre");
        Frames(1);
        Assert.False(Steps.Fonar.activeSelf);
        Assert.False(target.FonarIcon.activeSelf);
        HandPick(flashlight);
        Assert.True(MeSoundSteps.FonarStatus);
        Assert.True(Steps.Fonar.activeSelf);
        Assert.False(flashlight.Block.activeSelf);
        Assert.False(flashlight.gameObject.activeSelf);
        buttons.FonarClick();
        Assert.False(Steps.Fonar.activeSelf);
        buttons.FonarClick();
        Assert.True(Steps.Fonar.activeSelf);
    }

    /// <summary>
    /// The dog is 4.52 units from the player's first spot, where it only voices, and 2.0 units from
    /// the second, where the hurt sound starts. The player stays put for 54 frames and has been
    /// moved by frame 66, with the death text on the V3 channel. Positions are compared as ToString
    /// strings rounded to two decimals, so small float error after the move cannot fail the check.
    /// </summary>
    [Fact]
    public void PlayerHurtWhileAttacked_DeathTextForItsSeconds()
    {
        DogT1 dog = Add<DogT1>("Dog", 17.69f, 0, -57.82f);
        dog.Player = Player;
        dog.Eat = Obj("Eat", 17, 0, -60);
        dog.Voice1 = Obj("Voice1");
        dog.VoiceAttack = Obj("VoiceAttack");
        MovePlayer(17.69f, 0, -53.3f);
        Frames(2);
        Assert.True(dog.Voice1.activeSelf);
        MovePlayer(17.69f, 0, -55.82f);
        Frames(2);
        Assert.True(Steps.VoiceHurt.activeSelf);
        Seconds(0.9f);
        Assert.Equal(-55.82f, Player.transform.position.z);
        Seconds(0.2f);
        Assert.Equal(new Vector3(45, 1, -54).ToString(), Player.transform.position.ToString());
        Assert.Equal("You died.", ShownV3);
        // The hurt sound is still on 42 frames later and off 24 frames after that. The death text
        // outlasts it and is gone after another 120 frames.
        Seconds(0.7f);
        Assert.True(Steps.VoiceHurt.activeSelf);
        Seconds(0.4f);
        Assert.False(Steps.VoiceHurt.activeSelf);
        Assert.Equal("You died.", ShownV3);
        Seconds(2);
        Assert.Equal("", ShownV3);
    }

    /// <summary>
    /// Here the hand button is pressed through DefenceUI rather than by setting the flag. Two
    /// frames later the flag is expected cleared again, the card taken and hidden, and its text
    /// shown.
    /// </summary>
    [Fact]
    public void PickUp_CardByHandButton()
    {
        DefenceUI buttons = Add<DefenceUI>();
        Document card = Add<Document>("Card", 0, 0, 10);
        Frames(1);
        Hand.transform.position = card.transform.position;
        buttons.ClickHandDrop();
        Frames(2);
        Assert.True(Varibles.kartochka);
        Assert.True(VariblesGlobal.ShowHand);
        Assert.False(VariblesGlobal.ClickHandDrop);
        Assert.False(card.gameObject.activeSelf);
        Assert.StartsWith("Patient Card", Shown);
    }

    /// <summary>
    /// The test takes keys in four ways: the hand button for the axe, the hand moved onto the first
    /// key with no new press, a tap, and the pointer entering the kitchen key. The tap on KeyA5
    /// fails with the player 3.5 units away and works at 2.5 units, while the kitchen key is taken
    /// by hover at 2.9 units.
    /// </summary>
    [Fact]
    public void PickUps_KeysByHandTouchOrTap_OnlyInReach()
    {
        KeyThreeB1 axeKey = Add<KeyThreeB1>("Axe", 0, 0, 20);
        axeKey.IconAxeWood = Obj("IconAxeWood");
        axeKey.IconAxeWood.SetActive(false);
        KeyThree1 key1 = Add<KeyThree1>("Key1", 0, 0, 30);
        KeyTwoA5 keyA5 = Add<KeyTwoA5>("KeyA5", 0, 0, 3.5f);
        KeyTwoA1 kitchenKey = Add<KeyTwoA1>("KitchenKey", 0, 0, 2.9f);
        Frames(1);
        HandPick(axeKey);
        Assert.True(VariblessTree.Key2);
        Assert.True(axeKey.IconAxeWood.activeSelf);
        Assert.Equal("You found an ax. Save Granny.", Shown);
        Hand.transform.position = key1.transform.position;
        Frames(1);
        Assert.True(VariblessTree.Key1);
        Tap(keyA5);
        Assert.False(VariblesTwo.KeyA5);
        MovePlayer(0, 0, 1);
        Tap(keyA5);
        Assert.True(VariblesTwo.KeyA5);
        kitchenKey.gameObject.SendMessage("OnMouseEnter");
        Assert.True(VariblesTwo.KeyA1kyxnya);
        // The key message is checked only 200 frames later, when it is expected to be the text on
        // show.
        Frames(200);
        Assert.Equal("You found the key.", Shown);
    }

    /// <summary>
    /// The hand rests 1.5 units from the machine when the button flag is set. With TimerBoost at 2,
    /// the boost and the machine's sound are expected gone after 120 frames. The icon stays at its
    /// placed height of 5 meanwhile and is moved to y -1000 one frame later.
    /// </summary>
    [Fact]
    public void VendingMachine_BoostsSpeedForItsTime_IconShownMeanwhile()
    {
        SMachine machine = Add<SMachine>("Machine", 0, 0, 10);
        machine.TimerBoost = 2;
        machine.Sound = Obj("Sound");
        SodaIconScript icon = Add<SodaIconScript>("Icon", 5, 5, 0);
        Frames(1);
        Hand.transform.position = new Vector3(0, 0, 8.5f);
        VariblesGlobal.ClickHandDrop = true;
        Frames(1);
        Assert.Equal(1, VariblesGlobal.SpeedBoost);
        Assert.Equal(5, icon.transform.position.y);
        Seconds(2);
        Assert.Equal(0, VariblesGlobal.SpeedBoost);
        Assert.False(machine.Sound.activeSelf);
        Frames(1);
        Assert.Equal(-1000, icon.transform.position.y);
    }

    /// <summary>
    /// The key is taken by a tap, with no hand involved. The second door starts turned to 300
    /// degrees and opens by the same amount as the first: 300 plus 85 to 90 gives 385 to 390, which
    /// eulerAngles reports as 25 to 30.
    /// </summary>
    [Fact]
    public void LockedDoor_MessageWithoutKey_OpensWithKeyAfterPlayerLeaves()
    {
        Door2Hospital door = Add<Door2Hospital>();
        Door2Hospital turned = Add<Door2Hospital>();
        turned.transform.rotation = Quaternion.Euler(0, 300, 0);
        Key2Hospital key = Add<Key2Hospital>("Key", 0, 0, 1);
        Frames(1);
        Enter(door);
        Frames(2);
        Assert.Equal("Find the key.", Shown);
        Leave(door);
        Tap(key);
        Assert.True(Varibles.Key2Hospital);
        Enter(door);
        Enter(turned);
        Frames(5);
        Leave(door);
        Seconds(3);
        Assert.InRange(door.transform.eulerAngles.y, 85, 90);
        Assert.InRange(turned.transform.eulerAngles.y, 25, 30);
    }

    /// <summary>
    /// Both message channels are cleared before each door, so a message left from the previous door
    /// cannot be the one compared. After the player leaves, 300 frames (five seconds) pass, and the
    /// door's yaw must still be 0, which checks that a locked door has not opened.
    /// </summary>
    [Fact]
    public void Doors_EachLockedDoorShowsItsMessage()
    {
        (MonoBehaviour door, string text)[] doors =
        {
            (Add<Door1223>(), "Closed. Find the key."),
            (Add<Door1249>(), "The warehouse is closed. Find the key."),
            (Add<DoorB1three>(), "The door is nailed down. Find an ax."),
            (Add<DoorReshetkaExit>(), "The keys are at Granny. She is in the B1 room."),
            (Add<DoorTwoA6>(), "Find the key."),
            (Add<OpenDoorRegistratura>(), "Find the Registration Key."),
            (Add<DoorHospitalBlock>(), "It is very dark in the room, find a flashlight."),
            (Add<DoorTwoA5>(), "Find the key."),
            (Add<DoorB7three>(), "Find the key."),
            (Add<DoorThreeKoridor>(), "Find the key."),
            (Add<DoorTwoKyxnya>(), "Find the key."),
        };
        Frames(1);
        foreach ((MonoBehaviour door, string text) in doors)
        {
            PlayerText.PrintTextV2 = PlayerText.PrintText = null;
            Enter(door);
            Frames(2);
            Assert.Equal(text, Shown);
            Leave(door);
            Frames(300);
            Assert.Equal(0, door.transform.eulerAngles.y);
        }
    }

    /// <summary>
    /// Both doors get 10 frames with the player inside and are then left. The kitchen door is
    /// expected to stop where it was, and the warehouse door to go on to 85 to 90 degrees. The
    /// registry message is gone within 100 frames while the player is still inside, so it is not
    /// repeated.
    /// </summary>
    [Fact]
    public void Doors_WithKeyKeepOpening_KitchenStopsWhenLeft_RegistryTellsOnce_BoardsAndPipe()
    {
        DoorTwoKyxnya kitchen = Add<DoorTwoKyxnya>();
        Door1249 warehouse = Add<Door1249>();
        OpenDoorRegistratura registry = Add<OpenDoorRegistratura>();
        Woods boards = Add<Woods>("Boards", 0, 0, 2);
        boards.mSound = Obj("Sound");
        TriggerTrubaOne pipe = Add<TriggerTrubaOne>();
        pipe.Truba = Obj("Truba");
        pipe.SoundTruba = Obj("SoundTruba");
        Frames(1);
        VariblesTwo.KeyA1kyxnya = true;
        Peremennir.keycard_scene_parkovaka_2 = true;
        Enter(kitchen);
        Enter(warehouse);
        Frames(10);
        Leave(kitchen);
        Leave(warehouse);
        float stopped = kitchen.transform.eulerAngles.y;
        Seconds(3);
        Assert.Equal(stopped, kitchen.transform.eulerAngles.y);
        Assert.InRange(warehouse.transform.eulerAngles.y, 85, 90);

        Enter(registry);
        Frames(2);
        Assert.Equal("Find the Registration Key.", Shown);
        Frames(100);
        Assert.Equal("", Shown);

        // The pipe reacts inside the trigger message itself, with no frame run: without KeyExit it
        // switches Truba on, and with KeyExit it switches Truba off.
        Enter(pipe);
        Assert.True(pipe.Truba.activeSelf);
        VariblesTwo.KeyExit = true;
        Enter(pipe);
        Assert.False(pipe.Truba.activeSelf);

        Frames(1);
        Assert.True(boards.gameObject.activeSelf);
        // 1000 is the PickLeft value the axe swing sets in the touch-button test, and the boards
        // two units away give way to it within one frame.
        VariblesParking.PickLeft = 1000;
        Frames(1);
        Assert.True(VariblessTree.OpenDoorDoski);
        Assert.False(boards.gameObject.activeSelf);
    }

    /// <summary>
    /// Placed gives ButTmain its RED and other fields as switched-off objects, so RED being on
    /// after one frame shows that the script lit it. The grate switch gives only the no-power
    /// message until the main switch is tapped; after that it opens the grate to 85 to 90 degrees
    /// within 120 frames.
    /// </summary>
    [Fact]
    public void Power_MainSwitchThenGrateSwitch_OpensGrate()
    {
        ButTmain main = Placed<ButTmain>(0, 0, 1);
        ButTm1 switch1 = Placed<ButTm1>(0, 0, 2);
        DoorTreshetka1 grate = Add<DoorTreshetka1>();
        Frames(1);
        Assert.True(main.RED.activeSelf);
        Tap(switch1);
        Frames(1);
        Assert.Equal("No electricity.", Shown);
        Assert.False(VariblessTree.ElectrKey1);
        Tap(main);
        Assert.True(VariblessTree.Electrical);
        Assert.False(main.RED.activeSelf);
        Tap(switch1);
        Assert.True(VariblessTree.ElectrKey1);
        Assert.True(switch1.GREEN.activeSelf);
        Seconds(2);
        Assert.InRange(grate.transform.eulerAngles.y, 85, 90);
    }

    /// <summary>
    /// Here the main switch is worked by the hand button rather than a tap. Setting ZombiesResetka
    /// and clearing ElectrKey4all is expected to cut the power within three seconds, light RED
    /// again and close the third grate back to about 0.
    /// </summary>
    [Fact]
    public void Power_ResetCutsPowerAndClosesGrates_TwoSwitchesOpenLevelTwo()
    {
        ButTmain main = Placed<ButTmain>(0, 0, 1);
        ButTm4all all = Placed<ButTm4all>(0, 0, 2);
        DoorTreshetka2 grate2 = Add<DoorTreshetka2>();
        DoorTreshetka3 grate3 = Add<DoorTreshetka3>();
        Frames(1);
        Assert.True(main.R1.activeSelf);
        Assert.False(main.G1.activeSelf);
        Hand.transform.position = main.transform.position;
        VariblesGlobal.ClickHandDrop = true;
        Frames(1);
        Tap(all);
        Seconds(3);
        Assert.InRange(grate2.transform.eulerAngles.y, 135, 140);
        Assert.InRange(grate3.transform.eulerAngles.y, 125, 130);
        VariblessTree.ZombiesResetka = true;
        VariblessTree.ElectrKey4all = false;
        Seconds(3);
        Assert.False(VariblessTree.Electrical);
        Assert.True(main.RED.activeSelf);
        Assert.InRange(grate3.transform.eulerAngles.y, 0, 1);

        // first is given second's CloseDoors object, so both scripts act on one object. first's
        // tap leaves it on, and tapping second from 30 units away does nothing. From one unit
        // away, the tap on second clears CloseDoors and hides GirlMonster1.
        Electrical1 first = Placed<Electrical1>(0, 0, 1);
        Electrical2 second = Placed<Electrical2>(0, 0, 30);
        first.CloseDoors = second.CloseDoors;
        first.CloseDoors.SetActive(true);
        second.GirlMonster1.SetActive(true);
        Frames(1);
        Tap(first);
        Assert.True(first.CloseDoors.activeSelf);
        Tap(second);
        Assert.False(VariblesTwo.Electrical2);
        MovePlayer(0, 0, 29);
        Tap(second);
        Assert.False(second.CloseDoors.activeSelf);
        Assert.False(second.GirlMonster1.activeSelf);
    }
}

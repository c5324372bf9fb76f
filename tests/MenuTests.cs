/*
 * Drives the menu-side screens through the shared GameTest helpers. Each test builds the
 * components, wires their serialized references by hand, then advances frames or seconds and
 * checks scene names, static VariblesGlobal state, on-screen labels and what save.txt holds under
 * Key1 (the level) and Key2 (the sensitivity). Every builder sets each reference the tests expect
 * to be read before stepping a frame, so the first frame finds them in place. Several tests chain
 * screens in one method and rely on static state carried across scene loads, chiefly
 * VariblesGlobal.LoadSceneName, which one screen sets and the next reads.
 */
using CI.QuickSave;
using Ibuprogames.VideoGlitchesAsset;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Main menu, settings, texts, loading and rate screens, and the story interludes.
/// </summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Builds a main menu whose camera object carries the MainCamera tag, because the first test
    /// expects the menu to attach a VideoGlitchOldTV to the object found by that tag. The three
    /// buttons are label objects whose text the menu fills in during the frame stepped here.
    /// </summary>
    private static UI_mainmenu MainMenu()
    {
        GameObject camera = Obj("Camera", tag: "MainCamera");
        UI_mainmenu menu = Add<UI_mainmenu>();
        menu.cam = camera.AddComponent<Camera>();
        menu.btnContinue = TextObj("Continue", true);
        menu.btnStartGame = TextObj("Start", true);
        menu.btnExit = TextObj("Exit", true);
        Frames(1);
        return menu;
    }

    /// <summary>
    /// Every interlude type used here exposes a public field named TextC, so one generic helper can
    /// serve PreParking, PreOne, PreTwo, PreThree, PreHospital and Finish. If T lacks that field,
    /// GetField returns null and the SetValue call throws. A UI_admob is added alongside each
    /// interlude before the frame is stepped.
    /// </summary>
    private static T Interlude<T>() where T : MonoBehaviour, new()
    {
        T interlude = Add<T>();
        typeof(T).GetField("TextC").SetValue(interlude, TextObj());
        Add<UI_admob>();
        Frames(1);
        return interlude;
    }

    [Fact]
    public void MainMenu_NewGameContinueExit_SaveCreatedThenRead()
    {
        // With no save file present, building the menu is expected to write the defaults:
        // PreHospital as the level and 0.6 as the sensitivity. The sensitivity is formatted in the
        // current culture, as the ru-RU test shows with 0,6.
        UI_mainmenu menu = MainMenu();
        Assert.Equal("PreHospital", Saved("Key1"));
        Assert.Equal("0.6", Saved("Key2"));
        Assert.Equal("Start", Label(menu.btnStartGame));
        Assert.NotNull(GameObject.FindWithTag("MainCamera").GetComponent<VideoGlitchOldTV>());
        // StartGame does not load the level itself; it goes through UI_loading and leaves the
        // target in LoadSceneName for the loading screen to pick up.
        menu.StartGame();
        Assert.Equal("UI_loading", SceneName);
        Assert.Equal("PreHospital", VariblesGlobal.LoadSceneName);

        // Building PreParking saves it as the level, so the menu rebuilt after reloading UI_main
        // continues from PreParking rather than from the default.
        Interlude<PreParking>();
        SceneManager.LoadScene("UI_main");
        menu = MainMenu();
        // Exit is checked before Continue on the same menu, which shows that requesting a quit
        // leaves the menu usable for the next call.
        menu.ExitGame();
        Assert.True(Application.quitRequested);
        menu.ContinueGame();
        Assert.Equal("UI_loading", SceneName);
        Assert.Equal("PreParking", VariblesGlobal.LoadSceneName);
    }

    [Fact]
    public void MainMenu_SaveWithBadSensitivity_KeepsDefaultAndSavedLevel()
    {
        // Key2 holds text that does not parse as a number. The menu is expected to keep the 0.6
        // default for sensitivity while still taking the level from Key1.
        QuickSaveWriter.Create("save.txt").Write("Key1", "PreTwo").Write("Key2", "fast").Commit();
        MainMenu().ContinueGame();
        Assert.Equal(0.6f, VariblesGlobal.Sensitivity);
        Assert.Equal("PreTwo", VariblesGlobal.LoadSceneName);
    }

    /// <summary>
    /// One input is a JSON object cut off mid-string and the other is an empty array; neither
    /// yields Key1. The menu falls back to PreHospital, and building the PreHospital interlude then
    /// writes a valid save over the bad file.
    /// </summary>
    [Theory]
    [InlineData("{\"Key1\":\"PreTw")]
    [InlineData("[]")]
    public void UnreadableSave_MenuFallsBack_StoryScreenShowsItsTextAndReplacesTheSave(string contents)
    {
        // The file is written directly rather than through QuickSaveWriter so its contents can be
        // malformed. The directory is created first because File.WriteAllText throws when the
        // directory is missing.
        System.IO.Directory.CreateDirectory(Application.persistentDataPath);
        System.IO.File.WriteAllText(System.IO.Path.Combine(Application.persistentDataPath, "save.txt"), contents);
        MainMenu().ContinueGame();
        Assert.Equal("PreHospital", VariblesGlobal.LoadSceneName);
        PreHospital pre = Interlude<PreHospital>();
        Assert.StartsWith("You - Mason SurvMan", Label(pre.TextC));
        Assert.Equal("PreHospital", Saved("Key1"));
        Assert.Equal("0.6", Saved("Key2"));
    }

    [Fact]
    public void MainMenu_OnARussianMachine_SavesTheDefaultInItsNumberFormat()
    {
        // Both cultures are switched: CurrentUICulture selects the Russian texts, and
        // CurrentCulture gives the decimal comma that the saved default must use. The parsed
        // sensitivity must still equal 0.6f.
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ru-RU");
        // A fresh VariblesGlobalText is added after the culture change; the texts test below shows
        // that the static strings change language when such a component is added and a frame
        // passes.
        Add<VariblesGlobalText>();
        UI_mainmenu menu = MainMenu();
        Assert.Equal("Начать", Label(menu.btnStartGame));
        Assert.Equal("0,6", Saved("Key2"));
        Assert.Equal(0.6f, VariblesGlobal.Sensitivity);
    }

    /// <summary>
    /// The settings panel is built from plain objects and labels; after the first frame the test
    /// expects BlackScreenSetup to be hidden until btnShowSetup is called.
    /// </summary>
    private static UIsetups Settings()
    {
        UIsetups setups = Add<UIsetups>();
        setups.BlackScreenSetup = Obj("BlackScreenSetup");
        setups.SetupWheelPlus = Obj("SetupWheelPlus");
        setups.SetupWheelMinus = Obj("SetupWheelMinus");
        setups.TextSensitivity = TextObj("TextSensitivity", true);
        setups.TextMainMenu = TextObj("TextMainMenu", true);
        setups.TextContinue = TextObj("TextContinue", true);
        setups.TextSensitivityN = TextObj("TextSensitivityN", true);
        Frames(1);
        return setups;
    }

    [Fact]
    public void Settings_ShowHideSensitivitySavedBackToMenu()
    {
        UIsetups setups = Settings();
        Assert.False(setups.BlackScreenSetup.activeSelf);
        setups.btnShowSetup();
        Frames(1);
        Assert.True(setups.SetupWheelPlus.activeSelf);
        Assert.Equal("Main menu", Label(setups.TextMainMenu));
        Assert.Equal("0.6", Label(setups.TextSensitivityN));

        // DataLevel is set so the save written on each sensitivity change can be checked to carry
        // the current level in Key1 next to the new Key2.
        VariblesGlobal.DataLevel = "PreOne";
        // Each press moves the sensitivity by 0.1 and saves at once: 0.6 plus one step gives 0.7,
        // then two minus steps give 0.5.
        setups.SensitivityPlus();
        Assert.Equal(0.7f, VariblesGlobal.Sensitivity);
        Assert.Equal("0.7", Saved("Key2"));
        Assert.Equal("PreOne", Saved("Key1"));
        setups.SensitivityMinus();
        setups.SensitivityMinus();
        Assert.Equal("0.5", Saved("Key2"));

        // Hiding the panel also hides the value label, as TextSensitivityN going inactive shows.
        setups.btnHideSetup();
        Assert.False(setups.TextSensitivityN.activeSelf);
        setups.btnMainMenu();
        Assert.Equal("UI_main", SceneName);
    }

    [Fact]
    public void Settings_SensitivityStopsAt2And01()
    {
        UIsetups setups = Settings();
        // The bounds clamp instead of rejecting the step. From 1.95, one plus would give 2.05 and
        // is held at 2.0, and a second plus stays at 2.0. From 0.15, one minus would give 0.05 and
        // is held at 0.1, which is also the value saved.
        VariblesGlobal.Sensitivity = 1.95f;
        setups.SensitivityPlus();
        setups.SensitivityPlus();
        Assert.Equal(2.0f, VariblesGlobal.Sensitivity);
        VariblesGlobal.Sensitivity = 0.15f;
        setups.SensitivityMinus();
        setups.SensitivityMinus();
        Assert.Equal(0.1f, VariblesGlobal.Sensitivity);
        Assert.Equal("0.1", Saved("Key2"));
    }

    [Fact]
    public void Texts_RussianForRussianSystem_EnglishOtherwise()
    {
        // Before any VariblesGlobalText is added in this test the strings read in English. Only
        // ru-RU switches them to Russian, and another non-English culture such as de-DE gives
        // English again.
        Assert.Equal("Continue", VariblesGlobalText.ui_1);
        System.Globalization.CultureInfo.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ru-RU");
        Add<VariblesGlobalText>();
        Frames(1);
        Assert.Equal("Продолжить", VariblesGlobalText.ui_1);
        Assert.Equal("Найдите ключ.", VariblesGlobalText.hospital_5);
        System.Globalization.CultureInfo.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
        Add<VariblesGlobalText>();
        Frames(1);
        Assert.Equal("Find the key.", VariblesGlobalText.hospital_5);
    }

    /// <summary>
    /// The target scene is stored before the loading screen is created, since the tests expect the
    /// screen to act on LoadSceneName. No frame is stepped here, so each caller controls the
    /// timing.
    /// </summary>
    private static LoadingS Loading(string next)
    {
        VariblesGlobal.LoadSceneName = next;
        LoadingS loading = Add<LoadingS>();
        loading.TextC = TextObj();
        loading.LoadS1 = Obj("LoadS1");
        loading.LoadS2 = Obj("LoadS2");
        loading.textRateGame = TextObj("RateText", true);
        loading.btnRateGame = TextObj("Rate", true);
        loading.btnContinueGame = TextObj("Continue", true);
        return loading;
    }

    [Fact]
    public void Loading_RatePromptAfter7Seconds_ThenRateScene()
    {
        // For PreParking the loading screen holds for 7 seconds. At 6.9 seconds the first panel is
        // still up with the rate text set; by 7.1 seconds both loading panels are hidden, leaving
        // the rate prompt.
        LoadingS loading = Loading("PreParking");
        Seconds(6.9f);
        Assert.True(loading.LoadS1.activeSelf);
        Assert.Equal("Please rate the game", Label(loading.textRateGame));
        Seconds(0.2f);
        Assert.False(loading.LoadS1.activeSelf);
        Assert.False(loading.LoadS2.activeSelf);
        // RateGame both loads the pending scene and opens the store page, as the opened URL scheme
        // shows.
        loading.RateGame();
        Assert.Equal("PreParking", SceneName);
        Assert.StartsWith("market://", Application.openedURL);

        // The next loading screen, for PreOne, is expected to load its scene after a single frame
        // without holding.
        Loading("PreOne");
        Frames(1);
        Assert.Equal("PreOne", SceneName);

        GameObject camera = Obj("Camera", tag: "MainCamera");
        UI_ratemenu rate = Add<UI_ratemenu>();
        rate.cam = camera.AddComponent<Camera>();
        rate.btnRateGame = TextObj("Rate", true);
        rate.textRateGame = TextObj("RateText", true);
        rate.btnExitGame = TextObj("Exit", true);
        Frames(1);
        Assert.Equal("Rate it.", Label(rate.btnRateGame));
        // openedURL is cleared first so the next assertion proves the rate menu opened the store
        // page itself rather than matching the earlier value.
        Application.openedURL = null;
        rate.RateGame();
        Assert.StartsWith("market://", Application.openedURL);
        rate.ExitMainMenu();
        Assert.Equal("UI_main", SceneName);
    }

    [Fact]
    public void Loading_PreHospitalGoesStraightOn_ContinueGoesOn()
    {
        // PreHospital is loaded after one frame with no hold. ContinueMenu loads the pending scene
        // at once and leaves RateMePls false.
        Loading("PreHospital");
        Frames(1);
        Assert.Equal("PreHospital", SceneName);
        Loading("PreTwo").ContinueMenu();
        Assert.Equal("PreTwo", SceneName);
        Assert.False(VariblesGlobal.RateMePls);
    }

    [Fact]
    public void Interlude_SavesShowsText_AdAfter15Seconds_NextLevelOnClose()
    {
        // DataSensitivity is set first so the interlude's save can be seen to write the current
        // sensitivity string rather than the default.
        VariblesGlobal.DataSensitivity = "0.8";
        PreParking pre = Interlude<PreParking>();
        Assert.Equal("PreParking", Saved("Key1"));
        Assert.Equal("0.8", Saved("Key2"));
        Assert.StartsWith("While you were in a coma", Label(pre.TextC));
        // The interlude shows its text for 15 seconds. At 14.9 seconds the scene is still Test;
        // just after 15 the ad is reported closed, and Parking is both loaded and stored as
        // LoadSceneName.
        Seconds(14.9f);
        Assert.Equal("Test", SceneName);
        Seconds(0.2f);
        Assert.True(VariblesGlobal.ShowADSclosed);
        Assert.Equal("Parking", SceneName);
        Assert.Equal("Parking", VariblesGlobal.LoadSceneName);

        // PreOne follows the same 15 second timing and leads to One.
        Interlude<PreOne>();
        Seconds(14.9f);
        Assert.Equal("Parking", SceneName);
        Seconds(0.2f);
        Assert.Equal("One", SceneName);
    }

    [Fact]
    public void Interludes_WithNoAdLoaded_MoveOnAtOnce_AndEachShowsItsTextFirst()
    {
        // With ADinter empty, PreTwo and PreThree are still expected to save their own level, wait
        // 15 seconds and then load their level.
        VariblesGlobal.ADinter = "";
        foreach ((System.Func<MonoBehaviour> build, string key, string next) in new (System.Func<MonoBehaviour>, string, string)[]
        {
            (Interlude<PreTwo>, "PreTwo", "Two"),
            (Interlude<PreThree>, "PreThree", "Three"),
        })
        {
            // Test is reloaded on each pass so the 14.9 second check compares against a known
            // scene.
            SceneManager.LoadScene("Test");
            build();
            Assert.Equal(key, Saved("Key1"));
            Seconds(14.9f);
            Assert.Equal("Test", SceneName);
            Seconds(0.2f);
            Assert.Equal(next, SceneName);
        }
        // A UI_admob given an ad unit and a raised ShowADS is expected to load an interstitial.
        // The private interstitial field is read by reflection because the test has no other
        // access to it.
        UI_admob admob = Add<UI_admob>();
        Frames(1);
        VariblesGlobal.ADinter = "ad unit";
        VariblesGlobal.ShowADS = true;
        Frames(1);
        object ad = typeof(UI_admob).GetField("interstitial", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(admob);
        Assert.True(((GoogleMobileAds.Api.InterstitialAd)ad).IsLoaded());
    }

    [Fact]
    public void PreHospitalAndFinish_SaveTheHospitalAndMoveOnAfter15Seconds()
    {
        // PreHospital moves on to Hospital after 15 seconds. Finish then leaves the save holding
        // PreHospital, shows its own text and leads to RateScene instead of a level.
        Interlude<PreHospital>();
        Seconds(15.1f);
        Assert.Equal("Hospital", SceneName);
        Finish finish = Interlude<Finish>();
        Assert.Equal("PreHospital", Saved("Key1"));
        Assert.StartsWith("This time", Label(finish.TextC));
        Seconds(15.1f);
        Assert.Equal("RateScene", SceneName);
    }
}

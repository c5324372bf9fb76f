// The start: plays the game's opening, from the main menu to the parking level, doing what Unity
// would: it builds each scene's objects as the scene file would, runs frames of 1/60 s, delivers
// the player's walk into triggers and presses buttons. It prints each scene as it starts, each
// text that comes on screen and the save file after each change.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Every Text that TextObject made in the current scene. PrintChanges watches these, and they
    /// are cleared when the scene changes.
    /// </summary>
    private static readonly List<Text> Texts = new List<Text>();
    /// <summary>
    /// For each Text, what was on screen after the last frame, or "" while it was hidden or empty.
    /// </summary>
    private static readonly Dictionary<Text, string> Shown = new Dictionary<Text, string>();
    /// <summary>
    /// The save file's last seen contents. It starts as "", so a missing file prints nothing, and
    /// an existing one prints after the first frame.
    /// </summary>
    private static string Save = "";

    public static void Main()
    {
        // Outside a frame the stub loads at once, so the active scene is UI_main before the loop
        // begins.
        SceneManager.LoadScene("UI_main");
        string scene = null;
        Action<int> play = null;
        // The check follows each frame and each player action, so no frame of Parking ever runs.
        for (int frame = 0; SceneManager.GetActiveScene().name != "Parking"; frame++)
        {
            // A scene change shows here: the old scene's objects were already destroyed when it
            // loaded, so the new scene is built from nothing.
            if (SceneManager.GetActiveScene().name != scene)
            {
                scene = SceneManager.GetActiveScene().name;
                Console.WriteLine("== " + scene);
                Texts.Clear();
                Shown.Clear();
                play = Build(scene);
                // With the loop's increment, the frame index counts from 0 at each scene's first
                // frame.
                frame = 0;
            }
            PlayerLoop.RunFrame(1f / 60);
            // Texts are read after the frame, so what Start and Update set in that frame is
            // caught.
            PrintChanges();
            // The action runs between frames, so a scene it loads takes over at once, before the
            // next frame.
            play?.Invoke(frame);
        }
        Console.WriteLine("== Parking");
    }

    /// <summary>
    /// Builds the scene and returns what the player does in it, by frame.
    /// </summary>
    private static Action<int> Build(string scene)
    {
        // Any other scene builds nothing and returns null.
        switch (scene)
        {
            case "UI_main":
                Object("Main Camera", "MainCamera").AddComponent<Camera>();
                Object("Texts").AddComponent<VariblesGlobalText>();
                UI_mainmenu menu = Object("Menu").AddComponent<UI_mainmenu>();
                menu.btnContinue = Button("Continue");
                menu.btnStartGame = Button("Start");
                menu.btnExit = Button("Exit");
                menu.cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
                UIsetups setups = Object("Setups").AddComponent<UIsetups>();
                setups.BlackScreenSetup = Object("BlackScreenSetup");
                setups.SetupWheelPlus = Object("SetupWheelPlus");
                setups.SetupWheelMinus = Object("SetupWheelMinus");
                setups.TextSensitivity = Button("TextSensitivity");
                setups.TextMainMenu = Button("TextMainMenu");
                setups.TextContinue = Button("TextContinue");
                setups.TextSensitivityN = Button("TextSensitivityN");
                // Frame 30 is half a second in, at 1/60 s per frame.
                return frame => { if (frame == 30) { Console.WriteLine("> New Game"); menu.StartGame(); } };
            case "UI_loading":
                LoadingS loading = Object("Loading").AddComponent<LoadingS>();
                loading.TextC = TextObject("Text");
                loading.LoadS1 = Object("LoadS1");
                loading.LoadS2 = Object("LoadS2");
                loading.textRateGame = Button("RateText");
                loading.btnRateGame = Button("Rate");
                loading.btnContinueGame = Button("Continue");
                // This is checked after every frame, so Continue is pressed on the first frame
                // after LoadS1 is hidden, and again on each later frame while the scene stays.
                return frame => { if (!loading.LoadS1.activeSelf) { Console.WriteLine("> Continue"); loading.ContinueMenu(); } };
            case "PreHospital":
                Object("Comics").AddComponent<PreHospital>().TextC = TextObject("Text");
                return null;
            case "PreParking":
                Object("Comics").AddComponent<PreParking>().TextC = TextObject("Text");
                Object("Ads").AddComponent<UI_admob>();
                return null;
            case "Hospital":
                return BuildHospital();
        }
        return null;
    }

    private static Action<int> BuildHospital()
    {
        GameObject player = Object("Player", "Player");
        Collider body = player.AddComponent<Collider>();
        MeSoundSteps steps = player.AddComponent<MeSoundSteps>();
        steps.Fonar = Child(player, "Fonar");
        steps.VoiceHurt = Child(player, "VoiceHurt");
        GameObject hand = Object("Hand", "MyHand");
        hand.transform.position = new Vector3(0, 1, 1);

        PlayerText playerText = Object("PlayerText").AddComponent<PlayerText>();
        playerText.pText = TextObject("pText");
        playerText.BackGround = Object("BackGround");
        playerText.Control0 = Object("Control0");
        playerText.Control1 = Object("Control1");
        Object("ImageTextV3", "ImageTextV3");
        TextObject("TextV3").tag = "TextV3";

        Object("Target").AddComponent<HospitalHistoryTarget>().FonarIcon = Object("FonarIcon");
        GameObject buttonsObject = Object("Buttons");
        // The AudioSource is added first, so it is already on the object when DefenceUI's Awake
        // runs inside AddComponent.
        buttonsObject.AddComponent<AudioSource>();
        DefenceUI buttons = buttonsObject.AddComponent<DefenceUI>();
        GameObject card = Object("Card");
        card.transform.position = new Vector3(5, 1, 5);
        card.AddComponent<Document>();
        GameObject exit = Object("Exit");
        exit.transform.position = new Vector3(0, 1, 20);
        exit.AddComponent<LoadSceneParking>();

        return frame =>
        {
            // The exit is reached once before the card is taken at frame 600 and once after.
            // SendMessage calls OnTriggerEnter with the player's Collider on every component of
            // the exit.
            if (frame == 90 || frame == 900)
            {
                Console.WriteLine("> The player walks into the exit");
                exit.SendMessage("OnTriggerEnter", body);
            }
            if (frame == 600)
            {
                Console.WriteLine("> The hand reaches the card; the hand button is pressed");
                // The hand is put at the card's position, (5, 1, 5), before the click.
                hand.transform.position = card.transform.position;
                buttons.ClickHandDrop();
            }
        };
    }

    private static GameObject Object(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = Object(name);
        // Both objects start at the origin, and SetParent keeps world position, so the child stays
        // there. Its activeInHierarchy now follows the parent.
        child.transform.SetParent(parent.transform);
        return child;
    }

    private static GameObject TextObject(string name)
    {
        GameObject gameObject = Object(name);
        Texts.Add(gameObject.AddComponent<Text>());
        return gameObject;
    }

    /// <summary>
    /// A button, with its label as a Text child.
    /// </summary>
    private static GameObject Button(string name)
    {
        GameObject button = Object(name);
        // Only the label carries a Text; the button object itself gets no component.
        TextObject(name + " label").transform.SetParent(button.transform);
        return button;
    }

    private static void PrintChanges()
    {
        foreach (Text text in Texts)
        {
            // A Text counts as on screen only if its object and every parent are active and its
            // text is not empty.
            bool onScreen = text.gameObject.activeInHierarchy && text.text != "";
            string now = onScreen ? text.text : "";
            // Hiding stores "", so text that comes back unchanged prints again: "Hi" prints, is
            // hidden silently, then prints "Hi" again when shown.
            if (Shown.GetValueOrDefault(text, "") != now && onScreen)
            {
                // Newlines become " / ", so each text stays on one line.
                Console.WriteLine("  [" + text.name + "] " + now.Replace("\n", " / "));
            }
            Shown[text] = now;
        }
        // This is the file a QuickSave root named "save.txt" reads and writes.
        string path = Path.Combine(Application.persistentDataPath, "save.txt");
        string save = File.Exists(path) ? File.ReadAllText(path) : "";
        if (save != Save)
        {
            Console.WriteLine("  [save.txt] " + save);
            Save = save;
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test's scene on the engine stand-in, built as a scene file would build it. The game's
/// statics and the scene are reset before and after each test, and saves go to a folder of the
/// test's own.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameObject Player, Hand, Camera, PText, TextV3;
    protected Collider Body;
    protected MeSoundSteps Steps;
    protected PlayerText Messages;

    protected GameTest()
    {
        Reset();
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());
        Add<VariblesGlobalText>("Texts");
        Frames(1);
    }

    public void Dispose()
    {
        Reset();
        if (Directory.Exists(Application.persistentDataPath))
        {
            Directory.Delete(Application.persistentDataPath, true);
        }
    }

    /// <summary>
    /// Every static field of the game with its starting value, read before any test runs.
    /// </summary>
    private static readonly (FieldInfo Field, object Value)[] Starting = typeof(Varibles).Assembly.GetTypes()
        .Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsInitOnly && !f.IsLiteral)
        .Select(f => (f, f.GetValue(null))).ToArray();

    /// <summary>
    /// Ends the scene and puts every static field of the game back to its starting value.
    /// </summary>
    private static void Reset()
    {
        SceneManager.LoadScene("Test");
        foreach ((FieldInfo field, object value) in Starting)
        {
            field.SetValue(null, value);
        }
        Application.quitRequested = false;
        Application.openedURL = null;
        RenderSettings.fog = false;
    }

    protected static string SceneName => SceneManager.GetActiveScene().name;

    protected static GameObject Obj(string name = "Object", float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    /// <summary>
    /// An object with the component, and an AudioSource, Animator and NavMeshAgent where the
    /// script asks for them.
    /// </summary>
    protected static T Add<T>(string name = null, float x = 0, float y = 0, float z = 0) where T : MonoBehaviour, new()
    {
        GameObject gameObject = Obj(name ?? typeof(T).Name, x, y, z);
        gameObject.AddComponent<AudioSource>();
        gameObject.AddComponent<Animator>();
        gameObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
        gameObject.AddComponent<Rigidbody>();
        gameObject.AddComponent<Collider>();
        gameObject.AddComponent<Renderer>();
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The script on an object, with its public fields set as the scene file would: the player's
    /// fields to the player, the camera's to the camera, and every other object, transform or
    /// camera field to an object of its own, switched off until the script switches it on.
    /// </summary>
    protected T Placed<T>(float x = 0, float y = 0, float z = 0) where T : MonoBehaviour, new()
    {
        T script = Add<T>(null, x, y, z);
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
        {
            GameObject target = field.Name.StartsWith("Player") ? Player : Obj(field.Name);
            target.SetActive(target == Player);
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, target);
            }
            else if (field.FieldType == typeof(Transform))
            {
                field.SetValue(script, target.transform);
            }
            else if (field.FieldType == typeof(Camera))
            {
                field.SetValue(script, Camera.GetComponent<Camera>());
            }
        }
        return script;
    }

    /// <summary>
    /// An object with a Text, or with a Text child as a button has.
    /// </summary>
    protected static GameObject TextObj(string name = "Text", bool asChild = false)
    {
        GameObject gameObject = Obj(name);
        GameObject holder = asChild ? Obj(name + " label") : gameObject;
        holder.AddComponent<Text>();
        if (asChild)
        {
            holder.transform.SetParent(gameObject.transform);
        }
        return gameObject;
    }

    protected static string Label(GameObject gameObject) => gameObject.GetComponentInChildren<Text>().text;

    /// <summary>
    /// The player with its flashlight and hurt sound, the hand, the camera, and PlayerText with
    /// its message objects.
    /// </summary>
    protected void BuildPlayer(float x = 0, float y = 0, float z = 0)
    {
        Player = Obj("Player", x, y, z, "Player");
        Body = Player.AddComponent<Collider>();
        Steps = Player.AddComponent<MeSoundSteps>();
        Steps.Fonar = Obj("Fonar");
        Steps.VoiceHurt = Obj("VoiceHurt");
        Steps.VoiceHurt.SetActive(false);
        Hand = Obj("Hand", 100, 100, 100, "MyHand");
        Camera = Obj("Camera", tag: "MainCamera");
        Camera.AddComponent<Camera>();
        Messages = Add<PlayerText>();
        Messages.pText = PText = TextObj("pText");
        Messages.BackGround = Obj("BackGround");
        Messages.Control0 = Obj("Control0");
        Messages.Control1 = Obj("Control1");
        Obj("ImageTextV3", tag: "ImageTextV3");
        TextV3 = TextObj("TextV3");
        TextV3.tag = "TextV3";
    }

    /// <summary>
    /// The text on the main and V2 channel, or "" while it is hidden.
    /// </summary>
    protected string Shown => PText.activeSelf ? Label(PText) : "";

    protected string ShownV3 => TextV3.activeSelf ? Label(TextV3) : "";

    protected static void Frames(int count, float deltaTime = 1f / 60)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.RunFrame(deltaTime);
        }
    }

    protected static void Seconds(float seconds) => Frames((int)Math.Round(seconds * 60));

    protected void Enter(Component trigger) => trigger.gameObject.SendMessage("OnTriggerEnter", Body);

    protected void Leave(Component trigger) => trigger.gameObject.SendMessage("OnTriggerExit", Body);

    protected static void Tap(Component target) => target.gameObject.SendMessage("OnMouseUp");

    protected void MovePlayer(float x, float y, float z) => Player.transform.position = new Vector3(x, y, z);

    /// <summary>
    /// Puts the hand on the object and presses the hand button; a message shows by the next frame.
    /// </summary>
    protected void HandPick(Component target)
    {
        Hand.transform.position = target.transform.position;
        VariblesGlobal.ClickHandDrop = true;
        Frames(2);
    }

    protected static string Saved(string key)
    {
        JsonNode save = JsonNode.Parse(File.ReadAllText(Path.Combine(Application.persistentDataPath, "save.txt")));
        return save[key]?.ToString();
    }
}

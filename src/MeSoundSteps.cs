using UnityEngine;

/// <summary>
/// The player's component. Its statics let monsters, traps and buttons reach the player's
/// flashlight, hurt sound and death text without a reference to the player.
/// </summary>
public class MeSoundSteps : MonoBehaviour
{
    public GameObject Fonar;
    public GameObject VoiceHurt;

    public static bool FonarStatus;
    private static MeSoundSteps Me;
    private float TimerHurt;

    void Awake()
    {
        // Awake runs before any Start, so a Start that hides the flashlight finds the player here.
        Me = this;
    }

    void Update()
    {
        if (TimerHurt > 0)
        {
            TimerHurt -= Time.deltaTime;
            if (TimerHurt <= 0)
            {
                VoiceHurt.SetActive(false);
            }
        }
    }

    public static void FonarShow()
    {
        FonarStatus = true;
        Me.Fonar.SetActive(true);
    }

    public static void FonarHide()
    {
        FonarStatus = false;
        Me.Fonar.SetActive(false);
    }

    /// <summary>
    /// Shows the death text on PlayerText's third channel for that many seconds.
    /// </summary>
    public static void DeathPlayer(float seconds, string text)
    {
        PlayerText.PrintTextV3 = text;
        PlayerText.PrintTimeV3 = seconds;
    }

    /// <summary>
    /// Turns the hurt sound on until that many seconds have passed since the last call.
    /// </summary>
    public static void AttackPlayer(float seconds)
    {
        Me.TimerHurt = seconds;
        Me.VoiceHurt.SetActive(true);
    }
}

using UnityEngine;

/// <summary>
/// The parking doors' keycards.
/// </summary>
public class Peremennir : MonoBehaviour
{
    public static bool keycard_scene_parkovaka_1 = false;
    public static bool keycard_scene_parkovaka_2 = false;
}

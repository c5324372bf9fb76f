using UnityEngine;

/// <summary>
/// Level One's shared flags.
/// </summary>
public class VariblesOne : MonoBehaviour
{
    public static bool DogHunterActivate = false;
    public static bool MeatInUI = false;
}

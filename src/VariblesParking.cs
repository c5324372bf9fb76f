using UnityEngine;

/// <summary>
/// The parking level's shared state, kept in statics for the whole app session: the two pick
/// button counters of the tap fights, the girl-and-dog event and the chasing zombies' wake flag.
/// </summary>
public class VariblesParking : MonoBehaviour
{
    public static int PickLeft = 0;
    public static int PickRight = 0;
    public static int StateGirlDog1 = 0;
    public static bool ZombieUP = false;
}

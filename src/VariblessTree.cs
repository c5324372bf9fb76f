/*
 * Static flags shared by this level's scripts. The class only holds statics, so the values persist
 * while the program runs, including across SceneManager.LoadScene, unless some script sets them.
 */
using UnityEngine;

public class VariblessTree : MonoBehaviour
{
    /// <summary>
    /// Starts true so TrigTpress moves the wall, and TrigTpressEnd clears it.
    /// </summary>
    public static bool WallState = true;

    public static bool WallStateWin;

    /// <summary>
    /// A value of 0 lets ShkaffT1 fire, and 1 means it already has.
    /// </summary>
    public static int StateSchkaffPress;

    public static bool Electrical;
    public static bool ElectrKey1;
    public static bool ElectrKey2;
    public static bool ElectrKey3;
    public static bool ElectrKey4all;

    public static bool ZombieLast;
    /// <summary>
    /// Starts true, which keeps both grate zombies pinned in state 0 and keeps DoorTreshetka3
    /// swinging the grate shut.
    /// </summary>
    public static bool ZombiesResetka = true;
    public static bool ZombieLastCloseDoor;

    public static bool Key1;
    public static bool Key2;
    public static bool Key3;

    public static bool GrannyForMe;
    /// <summary>
    /// False sends Granny back to idle and the ZombieUpThree zombies back down.
    /// </summary>
    public static bool ZombieUP;

    public static bool OpenDoorDoski;
}

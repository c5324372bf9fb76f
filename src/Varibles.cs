/*
 * Static progress state shared by the scripts: kartochka, KeyRegistratura and Key2Hospital gate
 * the doors, events and the parking scene load.
 */
using UnityEngine;

public class Varibles : MonoBehaviour
{
    public static int PlayerLife = 3;
    public static bool kartochka = false;
    public static bool KeyRegistratura = false;
    public static int MonsterLarry = 0;
    public static int ClickDefence = 0;
    public static bool CloseDoor1 = false;
    public static bool LarryAttack = false;
    public static bool Key2Hospital = false;
}

/*
 * Static progress flags read and set across scripts; as statics they keep their values across
 * scene loads.
 */
using UnityEngine;

public class VariblesTwo : MonoBehaviour {
	
	public static bool Electrical1 = false;
	public static bool Electrical2;
	public static bool KeyA5;
	public static bool KeyA6;
	public static bool KeyA1kyxnya;
	public static bool KeyExit;
}

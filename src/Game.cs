/*
 * Holds two static fields shared program-wide, defaulting to false and GameMode.Robbery.
 */
using UnityEngine;

public class Game : MonoBehaviour {
	public static bool gameFreezed;
	public static GameMode gameMode;
}

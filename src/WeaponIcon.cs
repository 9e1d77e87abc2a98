/*
 * Holds one static string, shared program-wide, that starts empty.
 */
using UnityEngine;

public class WeaponIcon : MonoBehaviour {
	public static string sec = string.Empty;
}

/*
 * Holds the static current level number, which starts at 1, not 0.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	public static int curentLevelNumber = 1;
}

/*
 * Two static wave counters, shared program-wide, both zero until set.
 */
using UnityEngine;

public class EnemyEmmiter : MonoBehaviour {
	public static int curentWave;
	public static int totalwaves;
}

/*
 * Reports an achievement at full progress, 100, to the game service and logs whether that
 * succeeded.
 */
using UnityEngine;

public class AchievementController {
	public static string skillful = "YOUR_SKILLFUL_ACHIEVEMENT_ID";

	public static void UnlockAchievement(string achievementId){
		Social.ReportProgress(achievementId, 100, (bool success) => {
			Debug.Log("Achievement "+achievementId+(success?" unlocked":" not unlocked"));
		});
	}
}

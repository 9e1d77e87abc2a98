/*
 * Three seconds after the scene starts, unlocks the tutorial achievement if the static flag is
 * set, using the Android API on Android and another service elsewhere.
 */
using System.Collections;
using UnityEngine;


public class AchievmentsChecker : MonoBehaviour {
    public static bool tutrialisdone;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(3f);
        if (tutrialisdone)
        {
            Debug.Log("TUTORIAL IS DONE!");
            if (Application.platform == RuntimePlatform.Android)
                AchievementController.UnlockAchievement(AchievementController.skillful);
            else   CrystalUnityBasic.Instance.PostAchievement("2422119161", true,  "Congratulations! Now you're ready to fight", false, "24221191611");

            // Resetting the flag stops later scenes from awarding the achievement again.
            tutrialisdone = false;
        }
    }
}

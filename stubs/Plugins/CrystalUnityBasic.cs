// Stand-in for the Crystal game service plug-in: keeps the achievements posted for the host to read.
using System.Collections.Generic;

public class CrystalUnityBasic
{
    public static CrystalUnityBasic Instance = new CrystalUnityBasic();
    public List<string> achievements = new List<string>();

    public void PostAchievement(string achievementId, bool wasObtained, string description, bool alwaysPopup, string gameCenterId)
    {
        achievements.Add(achievementId);
    }
}

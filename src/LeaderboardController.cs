/*
 * A thin wrapper over Unity's Social API. InitLeaderboards authenticates the local user, and
 * ReportLeaderboardScore submits a score to the leaderboard named by one of the string IDs below,
 * logging the outcome.
 */
using UnityEngine;
using System.Collections;

public class LeaderboardController : MonoBehaviour
{
	static Hashtable leaderboards;
	public static string gasTotalKills=   	"10000707";
	public static string slumsTotalKills= 	"10000708";
	public static string portTotalKills= 	"10000709";
	public static string mansionTotalKills=	"10000710";
	public static string bankTotalKills= 	"10000711";
	public static string totalKills= 	        "10000706";
	
	public static string gasEndlessScore= 	"10000712";
	public static string slumsEndlessScore=	"10000713";
	public static string portEndlessScore= 	"10000714";
	public static string mansionEndlessScore="10000715";
	public static string bankEndlessScore=	"10000716";

	public static void InitLeaderboards()
	{
		Social.localUser.Authenticate((bool success) => {
			Debug.Log(success ? "Signed in" : "Sign-in failed");
		});
	}


	public static void ReportLeaderboardScore (string leaderboardId, long longScore)
	{
		// Reporting is asynchronous, and the outcome only reaches the log, so callers get no
		// success or failure signal.
		Social.ReportScore(longScore, leaderboardId, (bool success) => {
			Debug.Log("Score "+longScore+(success ? " reported to " : " not reported to ")+leaderboardId);
		});
	}

}

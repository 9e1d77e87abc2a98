/*
 * Drives an Android ad object through Unity's Java interop, switched off by a PlayerPrefs flag
 * that SetAdMobPurchased stores. On the first Start with ads active, it creates the Java
 * controller, may load an ad depending on loadOnStartTime, sets the shared static flag and keeps
 * the GameObject across scene loads. Any later instance destroys its own GameObject. The
 * on-prefixed methods only log, except onReceiveAd, which calls Show.
 */
using UnityEngine;
using System.Collections;

public class AdMobController : MonoBehaviour {
	
	AndroidJavaObject obj_adMobController;

	public bool isTestDevice;
	/// <summary>
	/// A negative value only initializes, zero loads one frame after init, and a positive value
	/// loads after that many seconds.
	/// </summary>
	public float loadOnStartTime = -1;
	public string AD_UNIT_SAMPLE = string.Empty;

	/// <summary>
	/// Static, so it outlives scene loads; once true, Start destroys new instances and TryShow can
	/// reload.
	/// </summary>
	static bool isAlreadyLoaded = false;

    IEnumerator Start () {
		if (IsAdMobActive()) {
			if (!isAlreadyLoaded) {
				Init ();
				yield return null;
				if (loadOnStartTime < 0) {
					yield return null;
				} else if (loadOnStartTime == 0) {
					yield return null;
					Load();
				} else if (loadOnStartTime > 0) {
					yield return new WaitForSeconds(loadOnStartTime);
					Load();
				}
				isAlreadyLoaded = true;
				DontDestroyOnLoad(gameObject);
			}
			else {
				DestroyObject(this.gameObject);
			}
		}
	}
    public void Init()
	{
		print ("start class");
		using (AndroidJavaClass AdMobCotroller_class = new AndroidJavaClass("com.dravoto.admobgoogle.AdMobController"))
		{
			print ("start obj");
			obj_adMobController = AdMobCotroller_class.CallStatic<AndroidJavaObject>("Instance", AD_UNIT_SAMPLE, isTestDevice ? "YOUR_TEST_DEVICE_ID" : string.Empty);
			print ("start init");
		}
	}
	
    public void Load() {
		obj_adMobController.Call("Load");
	}
	
    public void Show() {
		int res = obj_adMobController.Call<int>("Show");
		if (res == 0) {
			print ("ad not ready for showing");
		}
	}

	void ErrorLog() {
		Debug.Log("AdMob doesn't work on this platform");
	}
	
    public void onDismissScreen()
    {
        print("onDismissScreen");
    }

    public void onFailedToReceiveAd()
    {
        print("onFailedToReceiveAd");

    }

    public void onLeaveApplication()
    {
        print("onLeaveApplication");
    }

    public void onPresentScreen()
    {
        print("onPresentScreen");
    }

    public void onReceiveAd()
    {
        print("onReceiveAd");
		Show();
    }

	public static bool IsAdMobActive()
	{
		// A missing key reads as 0, so ads stay active until SetAdMobPurchased stores 1.
		return (PlayerPrefs.GetInt ("admobstate", 0) == 0) ? true : false;
	}

	public static void SetAdMobPurchased()
	{
		PlayerPrefs.SetInt ("admobstate", 1);
	}

	public static void TryShow()
	{
		if (!IsAdMobActive()) return;
		Debug.Log ("TryShow");
		if (isAlreadyLoaded) {
			// The lookup is by name, so the kept object must be named AdMobController; this only
			// loads, and showing follows through onReceiveAd.
			GameObject go = GameObject.Find ("AdMobController");
			if (null != go) {
				AdMobController controller_ = go.GetComponent<AdMobController> ();
				controller_.Load ();
			}
		}
	}
	
	public static bool IsRestoreCalled()
	{
		return (PlayerPrefs.GetInt ("isrestorecalled", 0) == 0) ? false : true;
	}
	
	public static void SetResotreCalled()
	{
		PlayerPrefs.SetInt ("isrestorecalled", 1);
	}
}

/*
 * Handles rewarded social sharing: posting a fixed message to Twitter or Facebook adds 500 to the
 * stored player money, once per 24 hours for each network. Start sets up the Android plugins,
 * subscribes to their events, and registers handlers for the Twitter and Facebook events. A share
 * runs in this order: check the network flag and the cooldown, log in if needed, block the screen,
 * ask a native yes/no dialog that replies by object and method name, post, and on success save the
 * time, add money, show a popup and unblock the screen.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public class SocialController : MonoBehaviour
{

    /// <summary>
    /// Cached UnityPlayer class and current activity, set only by initAndroidPlugin. Mask and
    /// UnMask call into jo on Android, so Start must run before them.
    /// </summary>
    private static AndroidJavaClass jc;
    private static AndroidJavaObject jo;
    
    [DllImport("__Internal")]
    public static extern void _BlockScreen();
    [DllImport("__Internal")]
    public static extern void _UnlockScreen();
    [DllImport("__Internal")]
    public static extern void _ShowPopUp(string title, string message);
    [DllImport("__Internal")]
    public static extern void _ShowAskPopUp(string title, string message, string obj, string callback);
	[DllImport("__Internal")]
    public static extern void _Kill();

    bool isConnectedToInternet;

    /// <summary>
    /// Message body for both the tweet and the Facebook post. The confirmation dialogs repeat the
    /// same text as literals.
    /// </summary>
    string post = "I just grabbed $500 in Mafia Rush for iOS and Android. Wanna join the Mafia I'll make you an offer you can't refuse";


    // Use this for initialization
    void Start()
    {
        string secKey = Enemy.sec + WeaponIcon.sec + EncryptedPlayerPrefs.GetString("sec");
        if (Application.platform == RuntimePlatform.Android)
        {
            initAndroidPlugin();
            TwitterAndroid.init("YOUR_TWITTER_CONSUMER_KEY", secKey);
            TwitterAndroidManager.loginDidSucceedEvent += OnAndroidTwitterLogged;
            TwitterAndroidManager.loginDidFailEvent += OnTwitterLoggedError;                            
            TwitterAndroidManager.requestSucceededEvent += OnAndroidTwitterPosted;
            TwitterAndroidManager.requestFailedEvent += OnTwitterPostedFailed;
            TwitterAndroidManager.twitterInitializedEvent += OnAndroidTwitterInit;
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            FacebookAndroid.init();
            FacebookManager.loginFailedEvent += OnFacebookLoggedError;

        }
        EventManager.AddListener("Twitter", OnTwitter);
        EventManager.AddListener("Facebook", OnFacebook);
        isConnectedToInternet=true;
    }

    /// <summary>
    /// Whole seconds since the Unix epoch, truncated to int, so 90.7 seconds becomes 90.
    /// </summary>
    public static int CurentUnixTime()
    {
        TimeSpan t = DateTime.UtcNow - new DateTime (1970, 1, 1);
        int secondsSinceEpoch = (int)t.TotalSeconds;

        return secondsSinceEpoch;
    }

    public static bool CheckPosted()
    {
        int fbPosted = EncryptedPlayerPrefs.GetInt ("fbPostedDate", 0);
        // True while fewer than 86400 seconds have passed since the stored post time. With no
        // saved value, the default 0 makes the difference the full epoch time, so the check is
        // false and posting is allowed.
        return CurentUnixTime () - fbPosted < 60 * 60 * 24;
    }


    public static bool CheckTwitted()
    {
        int twitted = EncryptedPlayerPrefs.GetInt ("tweetPostedDate", 0);
        return CurentUnixTime () - twitted < 60 * 60 * 24;
    }

    #region android
    void OnAndroidTwitterInit(){
        Debug.Log("Twitter inited!");

    }
    #endregion


    void OnTwitter ()
    {
        if(!isConnectedToInternet){
            ShowPopup("Error",Localizer.Instance.NoNetwork());   
            return;
        }
        // The cooldown is checked before any login, so a recent post ends the flow with a popup.
        if (CheckTwitted()) {
            ShowPopup("Twitter", Localizer.Instance.OnceDay());
            return;
        }
        Debug.Log("OnTwitter");
        if (Application.platform == RuntimePlatform.Android)
        {
            // If not logged in, the login dialog opens and the flow continues in
            // OnAndroidTwitterLogged through loginDidSucceedEvent.
            if(!TwitterAndroid.isLoggedIn()){
                Debug.Log("not logged in");
                TwitterAndroid.showLoginDialog();
            }else{
                Debug.Log("logged in");
                OnTwitterLogged();
            }
        }
    }

    void OnTwitterLogged ()
    {

        
        Mask ();
        
        Debug.Log("twitter logged succesfully");
        // The native dialog calls OnTwitterSelectedAnswer on this GameObject, found by name,
        // passing the chosen answer string.
        ShowAskPopup ("Twitter", "You are going to post \"I just grabbed $500 in Mafia Rush for iOS and Android. Wanna join the Mafia I'll make you an offer you can't refuse\"", gameObject.name, "OnTwitterSelectedAnswer");
    }
    #region android
    void OnAndroidTwitterLogged(string username){
        Debug.Log("User "+username+" successful logged in twitter!");
        ShowAskPopup ("Twitter", "You are going to post \"I just grabbed $500 in Mafia Rush for iOS and Android. Wanna join the Mafia I'll make you an offer you can't refuse\"", gameObject.name, "OnTwitterSelectedAnswer");
    }
    #endregion

    void OnTwitterSelectedAnswer(string answer){
        Debug.Log("ANSWER: "+answer);     
        // Only the exact string YES posts. Any other answer removes the screen block.
        if (answer == "YES")
        {
            Debug.Log("YES anser");    
            PostTwitter ();
        } else
        {
            Debug.Log("NO anser");    
            UnMask ();
        }
    }

    void PostTwitter()
    {

        // Local day and month are appended after the handle; day 7 of month 3 gives 7/3, so tweets
        // on different days have different text.
        string datestr = System.DateTime.Now.Day + "/" + System.DateTime.Now.Month;
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("Trying to post twit");
            TwitterAndroid.postUpdate (post + " @mafiarush " + datestr);
        }
    }

    #region android
    void OnTwitterLoggedError (string msg)
    {
        ShowPopup ("Twitter", msg);
        UnMask ();
    }
    #endregion

    void OnTwitterPosted ()
    {
        EncryptedPlayerPrefs.SetInt ("tweetPostedDate", CurentUnixTime ());
        AddMoney (500);
        ShowPopup ("Twitter", Localizer.Instance.Twitted());
        UnMask ();
    }
    #region android
    void OnAndroidTwitterPosted(object response){
        Debug.Log("posted!");
        // The timestamp is saved first, which restarts the 24-hour cooldown. Then the money is
        // added and the screen unblocked.
        EncryptedPlayerPrefs.SetInt ("tweetPostedDate", CurentUnixTime ());
        AddMoney (500);
        ShowPopup ("Twitter", Localizer.Instance.Twitted());
        UnMask ();        
    }
    #endregion

    #region android
    void OnTwitterPostedFailed (string msg)
    {
        ShowPopup ("Twitter posted error:", msg);
        UnMask ();
    }
    #endregion

    void OnFacebook()
    {

        if(!isConnectedToInternet){
            ShowPopup("Error",Localizer.Instance.NoNetwork());   
            return;
        }        
        if (CheckPosted ()) {
            ShowPopup ("Facebook", Localizer.Instance.OnceDay());
            return;
        }
        if (Application.platform == RuntimePlatform.Android)
        {

            // With an invalid session, this only starts a login with the two listed permissions. A
            // valid session goes straight to the confirmation dialog.
            if(!FacebookAndroid.isSessionValid()){
                Debug.Log("Session invalid, go to login");
                FacebookAndroid.loginWithPublishPermissions("email","publish_stream");
            }else{
                Debug.Log("Session valid!");
                OnFacebookLogged();
            }
        }
    }

    void OnFacebookLogged()
    {
        Debug.Log("OnFacebookLogged!");
        Mask ();
        ShowAskPopup ("Facebook", "You are going to post \"I just grabbed $500 in Mafia Rush for iOS and Android. Wanna join the Mafia I'll make you an offer you can't refuse\"", gameObject.name, "OnFacebookSelectedAnswer");
    }

    void OnFacebookSelectedAnswer(string answer){
        if (answer == "YES")
            PostFacebook ();
        else
            UnMask ();
    }

    void PostFacebook()
    {
        string link = "http://www.facebook.com/mafiarush";
        if (Application.platform == RuntimePlatform.Android)
        {
            // The result arrives in OnFacebookPostedH, where a null error counts as success.
            Facebook.instance.postMessageWithLink(post,link,"Mafia Rush" , OnFacebookPostedH );
        }
    }

    void OnFacebookPostedH(string error, object result)
    {
        if (error != null) {
            Debug.LogError ("error facebook posting: " + error);
        } else {
            Debug.Log ("success facebook posting!");
            OnFacebookPosted();
        }
    }

    void OnFacebookLoggedError (string msg)
    {
        ShowPopup ("Facebook", msg);
        UnMask ();
    }

    void OnFacebookPosted ()
    {
        EncryptedPlayerPrefs.SetInt ("fbPostedDate", CurentUnixTime ());
        AddMoney (500);
        ShowPopup ("Facebook", Localizer.Instance.StatusUpdated());
        UnMask ();
    }


    void OnFacebookPostedFailed (string msg)
    {
        ShowPopup ("Facebook", msg);
        UnMask ();
    }


    public static void AddMoney (int money)
    {
        Debug.Log ("added " + money + " money");

        if (SoundManger.instance)
            SoundManger.instance.PlayFX (SoundManger.instance.moneybag);

        // Money is read and written through EncryptedPlayerPrefs under playerMoney; a stored 1200
        // plus 500 saves 1700.
        int bm = EncryptedPlayerPrefs.GetInt ("playerMoney");      
        EncryptedPlayerPrefs.SetInt ("playerMoney", bm+ money);
    }

    void Mask ()
    {
        // On Android this goes through the cached activity, so initAndroidPlugin must have run.
        // Other platforms call the imported native function.
        if (Application.platform == RuntimePlatform.Android)
            jo.Call ("BlockScreen");
        else
            _BlockScreen ();
    }

    void UnMask ()
    {
        if (Application.platform == RuntimePlatform.Android)
            jo.Call ("UnlockScreen");
        else
            _UnlockScreen ();
    }

    public static  void initAndroidPlugin ()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Gets the running activity through UnityPlayer.currentActivity. On other platforms,
            // jc and jo stay unset.
            jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
        }
    }

    public static  void ShowPopup (string title, string text)
    {
        // Calls the static ShowInfo method of an app-specific Java dialog class. The class handle
        // is created on each call and disposed by the using block.
        using (AndroidJavaClass jclass = new AndroidJavaClass ("com.zalroro.gardevo.mafiarush.jp.ExitDialog"))
        {
            jclass.CallStatic ("ShowInfo", title, text);
        }
    }


    public static  void ShowAskPopup (string title, string text, string obj, string callback)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jclass = new AndroidJavaClass ("com.zalroro.gardevo.mafiarush.jp.ExitDialog"))
            {
                // The Android dialog gets fixed Yes/No labels plus the target object and method
                // name for the reply. Other platforms pass the same routing data to the imported
                // native popup.
                jclass.CallStatic ("ShowExitDialog", title, text, "Yes", "No", obj, callback);
            }
        } else
        {
            _ShowAskPopUp (title, text, obj, callback);
        }
    }
}

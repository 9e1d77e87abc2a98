/*
 * Bridges purchases and price queries to native code linked into the player. Each request stores
 * one callback and passes the native side this GameObject's name and a method name, which the
 * native code calls back with a string result. Only one callback is held, so a new request
 * replaces any pending one.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class InAppController : MonoBehaviour
{
    public static InAppController instance  = null;
    [DllImport("__Internal")]
    public static extern void _Buy(string itemid, string objName, string callback );
    [DllImport("__Internal")]
    public static extern void _IniPrices(string itemsid, string objName, string callback );
	[DllImport("__Internal")]
    public static extern void _KillInApp();
	[DllImport("__Internal")]
    public static extern void _KillFC();
    
    public static string[] itemsPrices;

    private CallBack callback;

    void Awake()
    {
        instance = this;
    }

    public void PurchaseItem (string itemid, CallBack callback)
    {
        // With no network, the request shows a native error popup and returns before storing the
        // callback, so the caller's callback is not run.
        if(Application.internetReachability == NetworkReachability.NotReachable){
            SocialController._ShowPopUp("Error","Network is unreachable");   
            return;
        }
        this.callback = callback;
        _Buy(itemid, gameObject.name, "OnPurchased" );
    }

    public void InitPrices (string itemsId, CallBack callback)
    {
        if(Application.internetReachability == NetworkReachability.NotReachable){
            SocialController._ShowPopUp("Error","Network is unreachable");   
            return;
        }
        this.callback = callback; 
        _IniPrices(itemsId, gameObject.name, "OnPrices" );
    }
    
    void OnPurchased(string msg)
    {
        callback ();
    }

    void OnPrices(string msg)
    {
        // Prices arrive as one '|'-separated string. A result with fewer than two parts, such as a
        // single price, still sets itemsPrices but skips the callback.
        itemsPrices = msg.Split('|');

        if (itemsPrices.Length < 2)
            return;
       
        callback ();
    }
}

// Stand-in for the Twitter plug-in for Android: sign-in succeeds, a post is kept for the host to read and succeeds.
using System;
using System.Collections.Generic;
using UnityEngine;

public class TwitterAndroid
{
    static bool loggedIn;
    public static List<string> posts = new List<string>();

    public static void init(string consumerKey, string consumerSecret)
    {
        Engine.Later(() => PluginEvent.Raise(TwitterAndroidManager.twitterInitializedEvent));
    }

    public static bool isLoggedIn()
    {
        return loggedIn;
    }

    public static void showLoginDialog()
    {
        loggedIn = true;
        Engine.Later(() => PluginEvent.Raise(TwitterAndroidManager.loginDidSucceedEvent, "player"));
    }

    public static void postUpdate(string status)
    {
        posts.Add(status);
        Engine.Later(() => PluginEvent.Raise(TwitterAndroidManager.requestSucceededEvent, status));
    }
}

public class TwitterAndroidManager
{
    public static Action<string> loginDidSucceedEvent;
    public static Action<string> loginDidFailEvent;
    public static Action<object> requestSucceededEvent;
    public static Action<string> requestFailedEvent;
    public static Action twitterInitializedEvent;
}

// Raises a plug-in's event; the plug-ins send it a frame after the call, as the phone does. Listeners on ended objects are passed over.
static class PluginEvent
{
    public static void Raise(Delegate listeners, params object[] args)
    {
        if (listeners != null)
            foreach (Delegate listener in listeners.GetInvocationList())
                if (!(listener.Target is UnityEngine.Object) || (UnityEngine.Object)listener.Target)
                    listener.DynamicInvoke(args);
    }
}

// Stand-in for the Facebook plug-in for Android: sign-in succeeds, a post is kept for the host to read and succeeds.
using System;
using System.Collections.Generic;

public class FacebookAndroid
{
    static bool sessionValid;

    public static void init()
    {
    }

    public static bool isSessionValid()
    {
        return sessionValid;
    }

    public static void loginWithPublishPermissions(params string[] permissions)
    {
        sessionValid = true;
    }
}

public class FacebookManager
{
    public static Action<string> loginFailedEvent;
}

public class Facebook
{
    public static Facebook instance = new Facebook();
    public List<string> posts = new List<string>();

    public void postMessageWithLink(string message, string link, string linkName, Action<string, object> completionHandler)
    {
        posts.Add(message + " " + link);
        UnityEngine.Engine.Later(() => PluginEvent.Raise(completionHandler, null, message));
    }
}

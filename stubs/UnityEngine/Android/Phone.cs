// Stand-in for the Java side of the Android phone: the game's activity, its dialogs and the ad plug-in.
using System;
using System.Collections.Generic;

namespace UnityEngine.Android
{
    // The game's activity: keeps whether the screen is blocked; sends messages to the scripts' objects.
    public class UnityPlayer
    {
        public static UnityPlayer currentActivity = new UnityPlayer();
        public static bool screenBlocked;

        public void BlockScreen()
        {
            screenBlocked = true;
        }

        public void UnlockScreen()
        {
            screenBlocked = false;
        }

        public static void UnitySendMessage(string obj, string method, string text)
        {
            GameObject.Find(obj).SendMessage(method, text);
        }
    }

    // The game's dialogs: popups are printed and kept; a question waits for the host's Answer.
    public class ExitDialog
    {
        public static List<string> popups = new List<string>();
        internal static string[] question;

        public static void ShowInfo(string title, string text)
        {
            Console.WriteLine("Popup " + title + ": " + text);
            popups.Add(title + ": " + text);
        }

        public static void ShowExitDialog(string title, string text, string yes, string no, string obj, string callback)
        {
            Console.WriteLine("Question " + title + ": " + text + " [" + yes + "/" + no + "]");
            question = new[] { obj, callback };
        }

        // The user's answer to the open question.
        public static void Answer(bool yes)
        {
            string[] asked = question;
            question = null;
            UnityPlayer.UnitySendMessage(asked[0], asked[1], yes ? "YES" : "NO");
        }
    }

    // The ad plug-in: an ad arrives a frame after Load and is announced to the "AdMobController" object.
    public class AdMobController
    {
        public static AdMobController instance;
        public int shown;
        bool loaded;

        public static AdMobController Instance(string adUnit, string testDevice)
        {
            Console.WriteLine("Ads set up for unit '" + adUnit + "'");
            return instance = new AdMobController();
        }

        public void Load()
        {
            Engine.Later(() =>
            {
                loaded = true;
                UnityPlayer.UnitySendMessage("AdMobController", "onReceiveAd", "");
            });
        }

        public int Show()
        {
            if (!loaded)
                return 0;
            loaded = false;
            shown++;
            Console.WriteLine("Ad shown");
            return 1;
        }
    }
}

// Stand-in for the iOS phone: takes the calls of lib__Internal.so. The screen and the dialogs are the Android stand-ins';
// the store answers unpaid: a purchase completes only when the host calls CompletePurchases.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine.Android;

namespace UnityEngine.iOS
{
    public static class Native
    {
        delegate void Handler(string function, string a, string b, string c, string d);

        [DllImport("__Internal")]
        static extern void SetHandler(Handler handler);

        static Handler handler = Handle;
        public static Dictionary<string, string> prices = new Dictionary<string, string>();
        internal static List<string[]> purchases = new List<string[]>();

        [ModuleInitializer]
        internal static void Register()
        {
            SetHandler(handler);
        }

        static void Handle(string function, string a, string b, string c, string d)
        {
            switch (function)
            {
                case "_BlockScreen": UnityPlayer.currentActivity.BlockScreen(); break;
                case "_UnlockScreen": UnityPlayer.currentActivity.UnlockScreen(); break;
                case "_ShowPopUp": ExitDialog.ShowInfo(a, b); break;
                case "_ShowAskPopUp": ExitDialog.ShowExitDialog(a, b, "Yes", "No", c, d); break;
                case "_Buy": purchases.Add(new[] { a, b, c }); break;
                case "_IniPrices": Engine.Later(() => UnityPlayer.UnitySendMessage(b, c, string.Join("|", a.Split('|').Select(item => prices[item])))); break;
            }
        }

        // The store completes the purchases asked for, and tells each buyer.
        public static void CompletePurchases()
        {
            foreach (string[] purchase in purchases.ToArray())
            {
                purchases.Remove(purchase);
                UnityPlayer.UnitySendMessage(purchase[1], purchase[2], purchase[0]);
            }
        }
    }
}

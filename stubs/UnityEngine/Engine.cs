// Stand-in for the Unity engine's player loop: the host's part, which Unity keeps inside.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Timer
        {
            public Object owner;
            public float due;
            public string invoke;
            public Action run;
        }

        internal static List<Object> objects = new List<Object>();
        static List<Timer> timers = new List<Timer>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Steps frames of Time.deltaTime for the given seconds.
        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / Time.deltaTime); frame > 0; frame--)
            {
                // Time.time steps by the fixed deltaTime whatever Time.timeScale holds, so
                // timeScale 0 pauses nothing here; in Unity it halts Time.time and WaitForSeconds.
                Time.time += Time.deltaTime;
                foreach (MonoBehaviour b in Live())
                    if (b && started.Add(b))
                        StartCoroutine(b, Call(b, "Start") as IEnumerator);
                Send("Update");
                foreach (Timer t in timers.Where(t => t.due <= Time.time).ToArray())
                {
                    timers.Remove(t);
                    if ((object)t.owner == null || t.owner)
                        t.run();
                }
                Send("LateUpdate");
                GUI.labels.Clear();
                // OnGUI runs once a frame here, while Unity calls it for several GUI events each
                // frame, such as layout and repaint.
                Send("OnGUI");
            }
        }

        // Ends every object and clears what the engine and the phone keep.
        public static void Reset()
        {
            foreach (Object o in objects.ToArray())
                Object.Destroy(o);
            timers.Clear();
            started.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.deltaTime = 1 / 60f;
            GUI.labels.Clear();
            Application.loadedLevelName = null;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.systemLanguage = SystemLanguage.English;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Screen.height = 320;
            Social.Reset();
            Android.UnityPlayer.screenBlocked = false;
            Android.ExitDialog.popups.Clear();
            Android.ExitDialog.question = null;
            Android.AdMobController.instance = null;
            iOS.Native.prices.Clear();
            iOS.Native.purchases.Clear();
        }

        // Runs the action on the next frame, as the phone answers a call after it returns.
        public static void Later(Action action)
        {
            timers.Add(new Timer { due = Time.time + Time.deltaTime, run = action });
        }

        static MonoBehaviour[] Live()
        {
            return objects.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Live())
                if (b && b.enabled)
                    Call(b, message);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            timers.Add(new Timer { owner = owner, due = Time.time + time, invoke = method, run = () => Call(owner, method) });
        }

        internal static void CancelInvoke(MonoBehaviour owner)
        {
            timers.RemoveAll(t => t.owner == owner && t.invoke != null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null || !routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds resumes a frame later; Unity instead
            // waits for a yielded coroutine to finish.
            timers.Add(new Timer { owner = owner, due = Time.time + (wait != null ? wait.seconds : Time.deltaTime), run = () => StartCoroutine(owner, routine) });
        }

        // Calls a method of the target's class by name, private ones too; the arguments beyond its parameters are left out.
        internal static object Call(object target, string method, params object[] args)
        {
            return CallOn(target.GetType(), target, method, args);
        }

        internal static object CallOn(Type type, object target, string method, object[] args)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args.Take(m.GetParameters().Length).ToArray(), null);
            }
            return null;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

// Stand-in for Unity's bridge to Java: a Java class is the C# class of the same simple name in UnityEngine.Android.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal Type type;
        internal object instance;

        internal AndroidJavaObject(object instance)
        {
            this.instance = instance;
            type = instance == null ? null : instance.GetType();
        }

        public void Call(string methodName, params object[] args)
        {
            Engine.CallOn(type, instance, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Engine.CallOn(type, instance, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Engine.CallOn(type, null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Engine.CallOn(type, null, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(type.GetField(fieldName).GetValue(null));
        }

        /// <summary>
        /// Dispose does nothing here; Unity's releases the Java object reference the wrapper holds.
        /// </summary>
        public void Dispose()
        {
        }

        static T Wrap<T>(object result)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result) : (T)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null)
        {
            type = Type.GetType("UnityEngine.Android." + className.Substring(className.LastIndexOf('.') + 1), true);
        }
    }
}

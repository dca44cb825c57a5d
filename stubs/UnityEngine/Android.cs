/*
 * Stand-in for the Android side (ads, purchases, rewards, the region look-up), which is not
 * rebuilt: each call writes what was asked for and does nothing more. It never calls back, so no
 * reward is granted and no purchase is ever paid.
 */
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            Engine.Say("android " + fieldName);
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        public void Call(string methodName, params object[] args)
        {
            Engine.Say("android " + methodName);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

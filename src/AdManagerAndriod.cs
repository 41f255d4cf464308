/*
 * Forwards calls from Unity to the current Android activity. InitSDK caches the activity, and the
 * back-press and pay calls then invoke Java methods of the same names on it. On other platforms
 * every call does nothing.
 */
using UnityEngine;
public class AdManagerAndriod
{
    /// <summary>
    /// Set only by InitSDK and null until then, so it must run before the other calls on Android.
    /// </summary>
    public static AndroidJavaObject ajo;
    public static void InitSDK()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("=========android int call start========");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            ajo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            Debug.Log("=========android int call end========");
        }
    }

    public static void onBackPressed()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            ajo.Call("onBackPressed");
        }
    }

    public static void pay(string type, string gameObjectName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Passes both strings to the Java pay method as they are.
            ajo.Call("pay", type, gameObjectName);
        }
    }
}

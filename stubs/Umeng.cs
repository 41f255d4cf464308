// Plain stand-in for the Umeng analytics SDK, which can't be had here: it logs each event it is given.
using UnityEngine;

namespace Umeng;

public class Analytics
{
    public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Debug.Log("Umeng start: " + appKey + ", " + channelId); }
}

public class GA
{
    public enum PaySource { Source10 = 10 }
    public static void Pay(double cash, PaySource source, double coin) { Debug.Log("Umeng pay: " + cash + ", " + source + ", " + coin); }
}

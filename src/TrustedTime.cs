/*
 * Holds and logs the time last passed to Init; Refresh only raises PlayfabManager's
 * checkForPlayfabData flag.
 */
using System;
using UnityEngine;

public class TrustedTime
{
    public static DateTime time;

    public static void Init(DateTime dt)
    {
        time = dt;
        Debug.Log("TrustedTime: " + dt);
    }

    public static void Refresh()
    {
        PlayfabManager.checkForPlayfabData = true;
    }
}

/*
 * Static gateway to PlayFab: a sign-in keyed on the device's unique id, after which server time
 * and title data can be requested. Time requests always answer their callback, falling back to
 * device UTC time with false, while a failed title-data request keeps the previous titleData.
 */
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

public class PlayfabManager
{
    public static bool checkForPlayfabData;
    public static Dictionary<string, string> titleData = new Dictionary<string, string>();

    public static bool HaveLoggedIn()
    {
        return PlayFabClientAPI.IsClientLoggedIn();
    }

    public static void Login(Action onSuccess, bool debugInfo = false)
    {
        LoginWithCustomIDRequest request = new LoginWithCustomIDRequest { CustomId = SystemInfo.deviceUniqueIdentifier };
        PlayFabClientAPI.LoginWithCustomID(request, result =>
        {
            if (debugInfo) Debug.Log("Playfab login: " + result.PlayFabId);
            // Raised on each successful login; TrustedTime.Refresh raises it as well.
            checkForPlayfabData = true;
            onSuccess();
        }, error =>
        {
            // A failed login never calls onSuccess, and it logs only when debugInfo is set.
            if (debugInfo) Debug.LogWarning("Playfab login error: " + error.ErrorMessage);
        });
    }

    public static void GetTime(Action<bool, DateTime> callback)
    {
        PlayFabClientAPI.GetTime(new GetTimeRequest(), result => callback(true, result.Time), error => callback(false, DateTime.UtcNow));
    }

    public static void AskTitleData()
    {
        PlayFabClientAPI.GetTitleData(new GetTitleDataRequest(), result =>
        {
            titleData = result.Data;
            Debug.Log("Playfab title data: " + string.Join(", ", titleData));
        }, error => Debug.LogWarning("Playfab title data error: " + error.ErrorMessage));
    }
}

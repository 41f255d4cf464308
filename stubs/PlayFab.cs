// Plain stand-in for the PlayFab client SDK and its service, a game's sign-in server not rebuilt here.
using System;
using System.Collections.Generic;
using PlayFab.ClientModels;

namespace PlayFab.ClientModels
{
    public class LoginWithCustomIDRequest { public string CustomId; }
    public class LoginResult { public string PlayFabId; }
    public class GetTimeRequest { }
    public class GetTimeResult { public DateTime Time; }
    public class GetTitleDataRequest { }
    public class GetTitleDataResult { public Dictionary<string, string> Data; }
}

namespace PlayFab
{
    public class PlayFabError { public string ErrorMessage; }

    /// <summary>
    /// Every callback here runs at once inside its call, whereas the PlayFab SDK calls it after a
    /// web request; the PlayFabId comes from the custom ID's hash, not the server.
    /// </summary>
    public class PlayFabClientAPI
    {
        public static string playFabId;
        public static Dictionary<string, string> titleData = new Dictionary<string, string>();

        public static bool IsClientLoggedIn() { return playFabId != null; }

        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (string.IsNullOrEmpty(request.CustomId)) Refuse(errorCallback, "CustomId is empty");
            else resultCallback(new LoginResult { PlayFabId = playFabId = request.CustomId.GetHashCode().ToString("X8") });
        }

        public static void GetTime(GetTimeRequest request, Action<GetTimeResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (IsClientLoggedIn()) resultCallback(new GetTimeResult { Time = DateTime.UtcNow });
            else Refuse(errorCallback, "Not logged in");
        }

        public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (IsClientLoggedIn()) resultCallback(new GetTitleDataResult { Data = new Dictionary<string, string>(titleData) });
            else Refuse(errorCallback, "Not logged in");
        }

        static void Refuse(Action<PlayFabError> errorCallback, string message) { errorCallback(new PlayFabError { ErrorMessage = message }); }
    }
}

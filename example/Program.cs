/*
 * Plays one scripted session of DataManager on a simulated Android device, sending the engine's
 * lifecycle messages by hand: start, four frames of keys, pause and resume, a car-upgrade
 * purchase, then quit.
 */
using UnityEngine;

public class Program
{
    static void Main()
    {
        Application.platform = RuntimePlatform.Android;
        PlayFab.PlayFabClientAPI.titleData["carUpgradePrice"] = "20";
        GameObject game = new GameObject("DataManager");
        game.AddComponent<DataManager>();
        new GameObject("GiftPackage").AddComponent<GiftPackageControllor>();
        game.SendMessage("Start");
        // Escape is held over two frames, so GetKeyDown sees a new press only in the first of
        // them.
        foreach (KeyCode[] keys in new[] { new KeyCode[0], new[] { KeyCode.Escape }, new[] { KeyCode.Escape }, new KeyCode[0] })
        {
            Input.Hold(keys);
            game.SendMessage("Update");
        }
        game.SendMessage("OnApplicationPause", true);
        game.SendMessage("OnApplicationPause", false);
        game.SendMessage("Update");
        AdManagerAndriod.pay(GlobalConst.carUpgrade, "DataManager");
        game.SendMessage("OnApplicationQuit");
    }
}

/*
 * xUnit tests that drive DataManager through the engine stub and check start-up loading, PlayFab
 * login with time and title data, the back key and purchases. The constructor resets the shared
 * static state the tests touch and sends console output to a per-test writer, so Logged can count
 * what the stubs and scripts print.
 */
using System;
using PlayFab;
using UnityEngine;
using Xunit;

public class GameTests
{
    System.IO.StringWriter log = new System.IO.StringWriter();

    public GameTests()
    {
        Application.platform = RuntimePlatform.Android;
        PlayFabClientAPI.playFabId = null;
        AndroidJavaObject.paid = false;
        Console.SetOut(log);
    }

    static DataManager StartGame()
    {
        DataManager game = new GameObject("DataManager").AddComponent<DataManager>();
        game.gameObject.SendMessage("Start");
        return game;
    }

    /// <summary>
    /// Splitting on the text gives one more piece than there are matches; for example, two matches
    /// give three pieces, which returns 2.
    /// </summary>
    int Logged(string text) { return log.ToString().Split(text).Length - 1; }

    static int Upgrade() { return PlayerPrefs.GetInt(GlobalConst.carUpgrade, 0); }

    [Fact]
    public void StartUpLoadsSavesTextsVersionAndActivity()
    {
        PlayerPrefs.SetInt("diecount", 3);
        // Cleared first, so the NotNull check proves that start-up created the activity object.
        AdManagerAndriod.ajo = null;
        DataManager game = StartGame();
        Assert.Equal(3, game.dieCount);
        Assert.Equal("金币", game.dic["Gold"]);
        Assert.Equal(Application.version, Cheats.version);
        Assert.NotNull(AdManagerAndriod.ajo);
    }

    [Fact]
    public void LoginFetchesServerTimeAndTitleDataAgainAfterResuming()
    {
        PlayFabClientAPI.titleData["price"] = "20";
        TrustedTime.time = default;
        GameObject game = StartGame().gameObject;
        // By the end of this first frame, the test expects login done, time and title data
        // fetched, and checkForPlayfabData lowered again.
        game.SendMessage("Update");
        Assert.True(PlayfabManager.HaveLoggedIn());
        Assert.False(PlayfabManager.checkForPlayfabData);
        Assert.InRange(TrustedTime.time, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow);
        Assert.Equal("20", PlayfabManager.titleData["price"]);

        PlayFabClientAPI.titleData["price"] = "30";
        // Resuming must cause a second time fetch and a fresh title-data copy, seen as a second
        // TrustedTime log and the new price.
        game.SendMessage("OnApplicationPause", false);
        game.SendMessage("Update");
        Assert.Equal(2, Logged("TrustedTime"));
        Assert.Equal("30", PlayfabManager.titleData["price"]);
    }

    [Fact]
    public void RefusedServerGivesDeviceTimeAndKeepsTitleData()
    {
        PlayfabManager.titleData["price"] = "20";
        bool fromServer = true;
        // The constructor cleared playFabId, so both stub calls refuse.
        PlayfabManager.GetTime((ret, dt) => fromServer = ret);
        PlayfabManager.AskTitleData();
        Assert.False(fromServer);
        Assert.Equal("20", PlayfabManager.titleData["price"]);
    }

    [Fact]
    public void BackKeyReachesActivityOncePerPress()
    {
        GameObject game = StartGame().gameObject;
        // Escape held across two frames counts as one press.
        Input.Hold(KeyCode.Escape);
        game.SendMessage("Update");
        Input.Hold(KeyCode.Escape);
        game.SendMessage("Update");
        Input.Hold();
        Assert.Equal(1, Logged("onBackPressed"));
    }

    [Fact]
    public void PurchaseUnlocksUpgradeOnlyWhenGiftPackIsPaid()
    {
        DataManager game = StartGame();
        GameObject pack = new GameObject("GiftPackage");
        pack.AddComponent<GiftPackageControllor>();
        PlayerPrefs.SetInt(GlobalConst.carUpgrade, 0);
        // With paid false, the stub activity reports the purchase with a trailing ;0, so the pack
        // must hide with no upgrade and no Umeng pay.
        AdManagerAndriod.pay(GlobalConst.carUpgrade, "DataManager");
        Assert.False(pack.activeSelf);
        Assert.Equal(0, Upgrade());
        Assert.Equal(0, Logged("Umeng pay"));

        AndroidJavaObject.paid = true;
        AdManagerAndriod.pay(GlobalConst.carUpgrade, "DataManager");
        Assert.Equal(1, Upgrade());
        Assert.Equal(1, Logged("Umeng pay"));

        PlayerPrefs.SetInt(GlobalConst.carUpgrade, 0);
        pack.SetActive(true);
        // Another item and an empty message must change nothing, and a bare item name is expected
        // to throw; the pack stays visible and the upgrade stays 0.
        game.chargeSuccess("other;1");
        game.chargeSuccess("");
        Assert.Throws<IndexOutOfRangeException>(() => game.chargeSuccess(GlobalConst.carUpgrade));
        Assert.True(pack.activeSelf);
        Assert.Equal(0, Upgrade());
        Assert.Equal(1, Logged("Umeng pay"));
    }
}

/*
 * Acts as the app-wide persistent singleton that starts the backend login, ads SDK and analytics,
 * relays the back key to the ad layer, and keeps an English-to-Chinese text table. Update polls a
 * static flag set elsewhere and, when it is set, fetches server time and title data, seeding the
 * trusted clock. On resume from pause it repeats the login check and refreshes that clock.
 * Purchase results arrive as a semicolon-separated string and are routed to the gift package
 * controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class DataManager : MonoBehaviour
{
    public static MonoBehaviour coroutineObject;
    public static float sinceFromLastSaveTime = 0;
    /// <summary>
    /// Set in Awake, so other scripts can read it through Instances only after this object has
    /// awoken.
    /// </summary>
    public static DataManager instance;
    public int dieCount;
    /// <summary>
    /// Maps English text keys to Chinese display strings; filled once by InitText.
    /// </summary>
    public Dictionary<string, string> dic = new Dictionary<string, string>();
    public static DataManager Instances
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        // Dictionary.Add throws on a repeated key, so every key in InitText must stay unique;
        // values may repeat, as "Happy" and "Lightning" both show.
        InitText();
        // Reads the saved death count, or 0 when none has been stored.
        dieCount = PlayerPrefs.GetInt("diecount", 0);
        coroutineObject = this;
        instance = this;
        StartCoroutine(InitPlayfab());
        // Keeps this object alive across scene loads, so its static references stay valid.
        DontDestroyOnLoad(this);
        Cheats.version = Application.version;
        Cheats.isGetVersion = true;
        Umeng.Analytics.StartWithAppKeyAndChannelId("UMENG_APP_KEY", "vivo");
    }
    // Use this for initialization
    void Start()
    {
        AdManagerAndriod.InitSDK();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape))
        {
            AdManagerAndriod.onBackPressed();
        }
        if (PlayfabManager.checkForPlayfabData)
        {
            // The flag is cleared before the fetch, so one raised flag triggers one fetch rather
            // than one per frame.
            PlayfabManager.checkForPlayfabData = false;
            CheckPlayfabData();
        }
    }
    public IEnumerator InitPlayfab()
    {
        // Logs in only when there is no session yet, so calling this again on resume does not
        // start a second login.
        if (!PlayfabManager.HaveLoggedIn())
        {
            PlayfabManager.Login(() =>
            {
            }, debugInfo: true);
        }
        yield return null;
    }
    public void OnApplicationPause(bool paused)
    {
        if (paused)
        {
        }
        else
        {
            StartCoroutine(InitPlayfab());
            TrustedTime.Refresh();
        }
    }
    public void OnApplicationQuit()
    {
        AdManagerAndriod.onBackPressed();
    }
    private void CheckPlayfabData()
    {
        PlayfabManager.GetTime((ret, dt) =>
        {
            // Seeds the trusted clock from the server time returned by the callback.
            TrustedTime.Init(dt);
        });
        PlayfabManager.AskTitleData();
    }

    public void chargeSuccess(string result)
    {
        Debug.LogWarning("=======charge success===="+ result);
        // Expects "productId;flag", e.g. a result whose first field equals GlobalConst.carUpgrade
        // and whose second field is "1" pays out, while any other flag value just hides the gift
        // panel.
        string[] pProductAmount = result.Split(';');
        if (pProductAmount[0] == GlobalConst.carUpgrade)
        {
            if (Convert.ToInt32(pProductAmount[1]) == 1)
            {
                Umeng.GA.Pay(20, Umeng.GA.PaySource.Source10, 20);
                GiftPackageControllor.Instance.GetGiftPayCallBack("Success");
            }
            else
            {
                GiftPackageControllor.Instance.Hide();
            }
        }
    }

    public static float Timer;
    static Action<bool, DateTime> ic;

    /// <summary>
    /// Called from Awake, before the instance is published, so the table is full before other code
    /// can reach it.
    /// </summary>
    public void InitText()
    {
        dic.Add("Time limit", "限制时间");
        dic.Add("Collect coins", "收集金币");
        dic.Add("Less crash", "限制碰撞");
        dic.Add("Use props", "使用道具");
        dic.Add("Hit less than","减少击中");
        dic.Add("Ranking", "排名");
        dic.Add("accelerate", "加速");
        dic.Add("Hit vehicle", "击中车辆");
        dic.Add("Happy", "闪电");
        dic.Add("Sweetheart", "蓝鸟");
        dic.Add("Careless", "魔山");
        dic.Add("Faith", "黑煞");
        dic.Add("Careful", "堡垒");
        dic.Add("Win in N seconds", "N秒内获得胜利！");
        dic.Add("Collect N gold", "搜集N个金币！");
        dic.Add("Less crash N Times", "碰撞少于N次！");
        dic.Add("Use N props", "使用N次道具！");
        dic.Add("Hit props limit N times", "碰到道具在N次以内！");
        dic.Add("Rank before N", "排在第N名之前！");
        dic.Add("Use speed up N times", "使用加速N次！");
        dic.Add("Crash flyers N times", "击中车辆N次！");
        dic.Add("Apple", "蓝星");
        dic.Add("Pear", "黄星");
        dic.Add("Banana", "红星");
        dic.Add("Grape", "葡萄");
        dic.Add("Ginseng", "人参");
        dic.Add("Ganoderma", "灵芝");
        dic.Add("50 Ganoderma", "50灵芝");
        dic.Add("100 Ganoderma", "100灵芝");
        dic.Add("Gold", "金币");
        dic.Add("Diamond", "钻石");
        dic.Add("Energy", "能量");
        dic.Add("x2 coin", "双倍金币");
        dic.Add("Missiles", "导弹");
        dic.Add("Shield", "护盾");
        dic.Add("Lightning", "闪电");
        dic.Add("Stone fist", "石拳");
        dic.Add("Burning Phoenix", "燃烧凤凰");
        dic.Add("Flying leaves", "飞舞树叶");
        dic.Add("Polar frost", "极地霜冻");
        dic.Add("Shake the rock", "摇动石头");
        dic.Add("Lightning_acceleration_time", "闪电加速时间增加10%");
        dic.Add("Gold_bonus_increase", "金币奖励增加10%");
        dic.Add("Shield_duration_increased", "盾牌持续时间增加1秒");
        dic.Add("Change_time", "转变时间增加10%");
        dic.Add("Missile_dizziness_increased", "导弹眩晕增加1秒");
    }
}

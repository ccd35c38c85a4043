/*
 * Drives the main menu scene. It opens and closes mode panels inside a shared overlay, runs coin
 * purchases, a gacha draw, redeem codes and ad rewards, and moves the player to other scenes.
 * Persistent values live on 全局管理脚本.Instance and 存档读档脚本, and each change to coins or unlocks is
 * followed by 保存存档 for the matching save section. Most panels follow one pattern: activate 玩法总面板
 * plus a specific panel, record it in 当前玩法面板, and bind that panel's buttons to a handler that
 * branches on the clicked GameObject's name; 返回主界面 later closes whatever 当前玩法面板 points at.
 * Rewarded ads are asynchronous: a handler stores a code in the static 当前广告类型, and
 * RewardListener.OnReward later calls 广告奖励, which reads that code back.
 */
using Sirenix.OdinInspector;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Exposed through the static Instance so the nested listener classes and the static 广告奖励, which
/// have no object reference of their own, can reach its texts and start its coroutines.
/// </summary>
public class 主界面控制脚本 : MonoBehaviour
{
    //功能按钮
    [Header("按钮")]
    [LabelText("边际区域功能按钮")]
    public Button button1, button2, button3, 无尽试炼按钮, button5, button6, button7, button8, 玩法返回按钮, 设置按钮, 显示键位按钮, 图鉴按钮, 兑换码按钮, 播放广告按钮;//边际按钮
    /// <summary>
    /// The collaboration handler tells these buttons apart only by GameObject name, so renaming a
    /// button in the scene silently disconnects its purchase.
    /// </summary>
    [LabelText("联动界面按钮")]
    public List<Button> 联动界面按钮;
    /// <summary>
    /// Shop buttons are likewise dispatched by GameObject name in 商店玩法按钮点击: the names "11", "21"
    /// and "31" buy with coins, and "12", "22" and "32" request an ad.
    /// </summary>
    [LabelText("商店界面按钮")]
    public List<Button> 商店界面按钮;
    /// <summary>
    /// The draw handler treats "单抽按钮" and "十连按钮" as draws; a button with any other name acts as the
    /// close button for the result view.
    /// </summary>
    [LabelText("抽奖界面按钮")]
    public List<Button> 抽奖界面按钮;
    /// <summary>
    /// Indexes 0 to 9 hold the ten-pull results and index 10 holds the single-draw result, so this
    /// list needs at least eleven entries.
    /// </summary>
    [LabelText("抽奖奖励图标")]
    public List<Image> 抽奖图标;
    /// <summary>
    /// Paired index by index with 抽奖图标; each slot gets the tier label of the draw whose icon sits
    /// at the same index.
    /// </summary>
    [LabelText("抽奖界面文本")]
    public List<Text> 抽奖文本;

    [Header("文字")]
    [LabelText("金币数量")]
    public Text 金币数量文本;
    /// <summary>
    /// 提示文本 is the shared toast line written by 提示文本显示 and blanked later by 提示文本关闭; 抽奖计数文本 shows
    /// how many draws have passed since the last jackpot.
    /// </summary>
    [LabelText("提示文字")]
    public Text 提示文本, 强者难度文本, 兑换码输入文本, 抽奖计数文本, 抽奖分享图次数文本;
    [LabelText("无尽试炼界面文字")]
    public List<TextMeshProUGUI> 无尽试炼文本;

    [Header("玩法设置按钮")]
    [LabelText("对战")]
    public List<Button> 对战玩法按钮;
    [LabelText("忍战")]
    public List<Button> 忍战玩法按钮;
    [LabelText("无尽试炼")]
    public List<Button> 无尽试炼玩法按钮;
    [LabelText("强者挑战")]
    public List<Button> 强者挑战按钮;

    [Header("设置界面")]
    public Slider 音效音量进度条;
    public Slider 背景音量进度条;
    public Toggle 动态模糊开关;
    public Toggle 屏幕抖动开关;

    [Header("音源")]
    public AudioSource 背景音乐;
    public AudioSource 按钮音效;

    [Header("判断")]
    public static int 当前广告类型 = 0;
    /// <summary>
    /// Static so that both 商店玩法 and HorizontalInsertListener can see it. It is raised when an
    /// interstitial is shown and lowered in OnClose, which keeps a second interstitial from being
    /// requested while one is open.
    /// </summary>
    public static bool 插屏广告是否播放中;
    [LabelText("是否可操作")]
    public bool 是否可操作;
    [LabelText("是否显示键位")]
    public bool 是否显示键位;
    [LabelText("是否抽奖完成")]
    public bool 是否抽奖完成;

    [Header("面板")]
    [LabelText("主界面2")]
    public GameObject 主界面2;
    [LabelText("抽奖黑底")]
    public GameObject 抽奖黑底;
    [LabelText("单抽面板")]
    public GameObject 单抽面板;
    [LabelText("十连面板")]
    public GameObject 十连面板;
    [LabelText("抽奖分享图")]
    public GameObject 抽奖分享图;
    /// <summary>
    /// Names the panel that 返回主界面 will hide, and selects which cleanup branch it runs first.
    /// </summary>
    [LabelText("当前玩法面板")]
    public GameObject 当前玩法面板;
    [LabelText("玩法总面板")]
    public GameObject 玩法总面板;
    [LabelText("奖励界面面板")]
    public GameObject 奖励界面面板;
    [LabelText("新骨架修改面板")]
    public GameObject 忍界大战面板, 无尽试炼面板, 对战玩法面板, 场景过渡画布;
    [LabelText("设置面板")]
    public GameObject 设置面板;
    [LabelText("键位说明面板")]
    public GameObject 键位说明面板;
    [LabelText("主界面")]
    public GameObject 主界面;
    [LabelText("联动界面面板")]
    public GameObject 联动界面面板;
    [LabelText("商店界面面板")]
    public GameObject 商店界面面板;
    [LabelText("强者挑战面板")]
    public GameObject 强者挑战面板;
    [LabelText("抽奖界面面板")]
    public GameObject 抽奖界面面板;

    [Header("抽奖动画")]
    public Animator 抽奖动画;
    public AudioSource 抽奖音效, 抽奖分享音效;

    [Header("强者挑战")]
    public 角色信息SO 强者挑战信息;
    /// <summary>
    /// Supplies the per-tier icon lists (大奖, S, A, B, C) from which each draw result picks a random
    /// sprite.
    /// </summary>
    public 抽奖池SO 抽奖池信息;

    /// <summary>
    /// Assigned in Awake by the first instance to wake.
    /// </summary>
    public static 主界面控制脚本 Instance { get; private set; }

    //添加监听
    private void OnEnable()
    {
        // The fixed menu buttons are bound here on each enable. Buttons inside a panel are bound
        // only when that panel is opened.
        button3.onClick.AddListener(忍界大战玩法);
        无尽试炼按钮.onClick.AddListener(无尽试炼玩法);
        button5.onClick.AddListener(演练玩法);
        button6.onClick.AddListener(对战玩法);
        button7.onClick.AddListener(返回开始界面);
        button8.onClick.AddListener(奖励界面);
        设置按钮.onClick.AddListener(设置界面);
        图鉴按钮.onClick.AddListener(忍法图鉴);
        玩法返回按钮.onClick.AddListener(返回主界面);
        显示键位按钮.onClick.AddListener(显示键位);
        兑换码按钮.onClick.AddListener(兑换奖励);
        播放广告按钮.onClick.AddListener(播放广告);

        // Opens the input gate that OnDisable and 切换场景 close.
        是否可操作 = true;
    }

    private void Awake()
    {
        // 确保实例唯一
        if (Instance != null)
        {
            // A second copy of this script destroys its own GameObject so that Instance keeps
            // pointing at the first.
            Destroy(gameObject); // 如果已经存在实例，则销毁这个对象
        }
        else
        {
            Instance = this;
        }
    }

    void Start()
    {
        //读取存档
        存档读档脚本.读取存档("基本");
        存档读档脚本.读取存档("设置");
        存档读档脚本.读取存档("奖励");
        存档读档脚本.读取存档("玩法");

        //设置金币
        金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();

        //无尽试炼层数>=100切换主界面2
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 100)
        {
            // The field itself is reassigned instead of simply activating 主界面2, so every later use
            // of 主界面, including the AudioSource lookup below, refers to the alternate screen.
            主界面 = 主界面2;
        }

        主界面.SetActive(true);
        玩法总面板.SetActive(false);
        // The background music source is taken from whichever main screen was chosen above.
        背景音乐 = 主界面.GetComponent<AudioSource>();//获取背景音源
        // The inspector volume is scaled by the saved factor. With a factor of 0 the music is
        // never started, rather than played silent.
        if (全局管理脚本.Instance.背景音量 != 0)
        {
            背景音乐.volume *= 全局管理脚本.Instance.背景音量;
            背景音乐.Play();//播放背景音乐
        }
        //设置音源音量
        按钮音效.volume *= 全局管理脚本.Instance.音效音量;

        // 初始化sdk，插屏和激励广告看需求决定是否提前初始化
        BridgeCore.InitSdk(null, "YOUR_APP_ID", new InitResultListener());
    }

    void OnDisable()
    {
        // Closes the input gate so that queued clicks do nothing once the object is disabled.
        是否可操作 = false;
    }

    //返回主界面
    void 返回主界面()
    {
        按钮音效.Play();//播放音乐
        //在设置界面
        if (当前玩法面板 == 设置面板)
        {
            // Leaving the settings panel is what commits it: slider and toggle values are copied
            // to the global fields and then saved to the "设置" section.
            Debug.Log("保存设置中……");
            //设置音量调整
            全局管理脚本.Instance.背景音量 = 背景音量进度条.value;
            全局管理脚本.Instance.音效音量 = 音效音量进度条.value;
            //其他设置
            全局管理脚本.Instance.是否动态模糊 = 动态模糊开关.isOn;
            全局管理脚本.Instance.是否屏幕抖动 = 屏幕抖动开关.isOn;
            //保存
            存档读档脚本.保存存档("设置");

            //调整音量
            if (全局管理脚本.Instance.背景音量 != 0)
            {
                // Unlike Start, which scales the inspector volume, this sets the AudioSource
                // volume directly to the slider value.
                背景音乐.volume = 全局管理脚本.Instance.背景音量;
                按钮音效.volume = 全局管理脚本.Instance.音效音量;
                背景音乐.Play();//播放背景音乐
            }
            else
            {
                // A background volume of 0 stops the music instead of leaving it playing silently.
                背景音乐.Stop();//停止背景音乐
            }
        }
        //在抽奖面板
        else if (当前玩法面板 == 抽奖界面面板)
        {
            // 抽奖玩法 adds listeners each time it opens, so removing them here keeps the next opening
            // from stacking a second handler on every button.
            for (int i = 0; i < 抽奖界面按钮.Count; i++)
            {
                抽奖界面按钮[i].onClick.RemoveAllListeners();
            }
        }
        //在联动面板
        else if (当前玩法面板 == 联动界面面板)
        {
            for (int i = 0; i < 联动界面按钮.Count; i++)
            {
                联动界面按钮[i].onClick.RemoveAllListeners();
            }
        }
        //在商店面板
        else if (当前玩法面板 == 商店界面面板)
        {
            for (int i = 0; i < 商店界面按钮.Count; i++)
            {
                商店界面按钮[i].onClick.RemoveAllListeners();
            }
        }
        // Whatever the branch above, the recorded panel and the shared overlay are both hidden.
        当前玩法面板.SetActive(false);
        玩法总面板.SetActive(false);
    }

    //奖励界面
    void 奖励界面()
    {
        按钮音效.Play();//播放音乐
        玩法总面板.SetActive(true);
        奖励界面面板.SetActive(true);
        // Recording the panel lets 返回主界面 close it later; this panel needs no listener cleanup.
        当前玩法面板 = 奖励界面面板;
    }

    //联动玩法
    public void 联动玩法()
    {
        // The gate is reopened after this block whether or not the panel was opened.
        if (是否可操作)
        {
            按钮音效.Play();//播放音乐
            玩法总面板.SetActive(true);
            联动界面面板.SetActive(true);
            当前玩法面板 = 联动界面面板;

            //添加事件监听
            for (int i = 0; i < 联动界面按钮.Count; i++)
            {
                // Each button is copied into a local first because the for loop variable is shared
                // by all iterations. A lambda that captured i would see its final value and index
                // past the end of the list.
                GameObject go = 联动界面按钮[i].gameObject;

                联动界面按钮[i].onClick.AddListener(() =>
                {
                    联动玩法按钮点击(go);
                });
            }
        }
        是否可操作 = true;
    }
    //联动玩法界面按钮点击
    void 联动玩法按钮点击(GameObject obj)
    {
        //兑换奶龙
        if (obj.name == "0")
        {
            if (全局管理脚本.Instance.金币数量 >= 1 && !全局管理脚本.Instance.是否解锁奶龙)
            {
                全局管理脚本.Instance.金币数量 -= 1;
                全局管理脚本.Instance.是否解锁奶龙 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换奶龙成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //兑换呆毛王
        else if (obj.name == "1")
        {
            if (全局管理脚本.Instance.金币数量 >= 100 && !全局管理脚本.Instance.是否解锁呆毛)
            {
                全局管理脚本.Instance.金币数量 -= 100;
                全局管理脚本.Instance.是否解锁呆毛 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换呆毛王成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换呆毛王
        else if (obj.name == "2")
        {
            // Ad branches only record which item to grant and request the ad. The unlock happens
            // later in 广告奖励 when OnReward fires, and no branch checks whether the item is already
            // owned.
            当前广告类型 = 1;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换叉子
        else if (obj.name == "3")
        {
            if (全局管理脚本.Instance.金币数量 >= 50 && !全局管理脚本.Instance.是否解锁叉子)
            {
                全局管理脚本.Instance.金币数量 -= 50;
                全局管理脚本.Instance.是否解锁叉子 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换朗枪成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换朗枪
        else if (obj.name == "4")
        {
            当前广告类型 = 2;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换贝利亚
        else if (obj.name == "5")
        {
            if (全局管理脚本.Instance.金币数量 >= 80 && !全局管理脚本.Instance.是否解锁贝利亚)
            {
                全局管理脚本.Instance.金币数量 -= 80;
                全局管理脚本.Instance.是否解锁贝利亚 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换贝利亚成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换贝利亚
        else if (obj.name == "6")
        {
            当前广告类型 = 3;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换虚白
        else if (obj.name == "7")
        {
            if (全局管理脚本.Instance.金币数量 >= 100 && !全局管理脚本.Instance.是否解锁虚白)
            {
                全局管理脚本.Instance.金币数量 -= 100;
                全局管理脚本.Instance.是否解锁虚白 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换虚白成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换虚白
        else if (obj.name == "8")
        {
            当前广告类型 = 4;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换谱尼
        else if (obj.name == "61")
        {
            if (全局管理脚本.Instance.金币数量 >= 80 && !全局管理脚本.Instance.是否解锁谱尼)
            {
                全局管理脚本.Instance.金币数量 -= 80;
                全局管理脚本.Instance.是否解锁谱尼 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换谱尼
        else if (obj.name == "62")
        {
            当前广告类型 = 6;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换五条
        else if (obj.name == "71")
        {
            if (全局管理脚本.Instance.金币数量 >= 150 && !全局管理脚本.Instance.是否解锁五条)
            {
                全局管理脚本.Instance.金币数量 -= 150;
                全局管理脚本.Instance.是否解锁五条 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换五条
        else if (obj.name == "72")
        {
            当前广告类型 = 8;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换索伦森
        else if (obj.name == "81")
        {
            if (全局管理脚本.Instance.金币数量 >= 100 && !全局管理脚本.Instance.是否解锁索伦森)
            {
                全局管理脚本.Instance.金币数量 -= 100;
                全局管理脚本.Instance.是否解锁索伦森 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换索伦森
        else if (obj.name == "82")
        {
            当前广告类型 = 9;
            提示文本显示($"播放广告", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
    }

    //商店玩法
    public void 商店玩法()
    {
        if (是否可操作)
        {
            按钮音效.Play();//播放音乐
            玩法总面板.SetActive(true);
            商店界面面板.SetActive(true);
            当前玩法面板 = 商店界面面板;

            //添加事件监听
            for (int i = 0; i < 商店界面按钮.Count; i++)
            {
                // The local copy is needed for the same reason as in 联动玩法: each lambda must
                // receive its own button.
                GameObject go = 商店界面按钮[i].gameObject;

                商店界面按钮[i].onClick.AddListener(() =>
                {
                    商店玩法按钮点击(go);
                });
            }

            //播放广告
            if (!插屏广告是否播放中 && 全局管理脚本.Instance.广告播放次数 < 5)
            {
                BridgeCore.ShowHorizontalInsert(new HorizontalInsertListener());
                插屏广告是否播放中 = true;
                全局管理脚本.Instance.广告播放次数++;
            }
        }
        是否可操作 = true;
    }

    //商店玩法界面按钮点击
    void 商店玩法按钮点击(GameObject obj)
    {
        //兑换新骨架
        if (obj.name == "11")
        {
            // Shop coin prices are 50 for "11", 150 for "21" and 200 for "31". Success follows the
            // same deduct, refresh and save steps as the collaboration shop.
            if (全局管理脚本.Instance.金币数量 >= 50 && !全局管理脚本.Instance.是否解锁新骨架)
            {
                全局管理脚本.Instance.金币数量 -= 50;
                全局管理脚本.Instance.是否解锁新骨架 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换须佐佐助成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换新骨架
        else if (obj.name == "12")
        {
            // The shop's ad buttons map to reward codes 5, 7 and 10 in 广告奖励.
            当前广告类型 = 5;
            提示文本显示($"播放广告加载中", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换解斑
        else if (obj.name == "21")
        {
            if (全局管理脚本.Instance.金币数量 >= 150 && !全局管理脚本.Instance.是否解锁解斑)
            {
                全局管理脚本.Instance.金币数量 -= 150;
                全局管理脚本.Instance.是否解锁解斑 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换解斑
        else if (obj.name == "22")
        {
            当前广告类型 = 7;
            提示文本显示($"播放广告加载中", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
        //兑换桃式
        else if (obj.name == "31")
        {
            if (全局管理脚本.Instance.金币数量 >= 200 && !全局管理脚本.Instance.是否解锁桃式)
            {
                全局管理脚本.Instance.金币数量 -= 200;
                全局管理脚本.Instance.是否解锁桃式 = true;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                提示文本显示($"兑换成功!", 2f);
                //保存
                存档读档脚本.保存存档("基本");
                存档读档脚本.保存存档("奖励");
            }
            else
            {
                提示文本显示($"金币不足or已解锁!", 2f);
            }
        }
        //广告兑换桃式
        else if (obj.name == "32")
        {
            当前广告类型 = 10;
            提示文本显示($"播放广告加载中", 2f);
            BridgeCore.ShowReward(null, new RewardListener());
        }
    }

    //抽奖玩法
    public void 抽奖玩法()
    {
        if (是否可操作)
        {
            按钮音效.Play();//播放音效
            //打开抽奖界面
            玩法总面板.SetActive(true);
            抽奖界面面板.SetActive(true);
            当前玩法面板 = 抽奖界面面板;

            //添加事件监听
            for (int i = 0; i < 抽奖界面按钮.Count; i++)
            {
                GameObject go = 抽奖界面按钮[i].gameObject;

                抽奖界面按钮[i].onClick.AddListener(() =>
                {
                    抽奖玩法按钮点击(go);
                });
            }
            // Shows the pity counter, which is the number of draws since the last jackpot.
            抽奖计数文本.text = $"共抽取{全局管理脚本.Instance.抽奖当前次数.ToString()}次";
        }
        是否可操作 = true;
    }

    void 抽奖玩法按钮点击(GameObject obj)
    {
        //单抽按钮
        if (obj.name == "单抽按钮")
        {
            // A single draw costs 5 coins and a ten-pull costs 50. The cost is deducted and saved
            // before the result is rolled, and the winnings are added afterwards.
            if (全局管理脚本.Instance.金币数量 >= 5)
            {
                全局管理脚本.Instance.金币数量 -= 5;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                存档读档脚本.保存存档("基本");
                抽奖结果展示(1);
            }
            else
            {
                提示文本显示($"金币不足!", 2f);
            }
        }
        //十连按钮
        else if (obj.name == "十连按钮")
        {
            if (全局管理脚本.Instance.金币数量 >= 50)
            {
                全局管理脚本.Instance.金币数量 -= 50;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                存档读档脚本.保存存档("基本");
                抽奖结果展示(10);
            }
            else
            {
                提示文本显示($"金币不足!", 2f);
            }
        }
        //返回按钮
        else
        {
            // Closing the draw view is ignored until 抽奖结果展示 has set 是否抽奖完成, and closing resets the
            // flag for the next draw.
            if (是否抽奖完成)
            {
                是否抽奖完成 = false;
                抽奖分享图.SetActive(false);
                单抽面板.SetActive(false);
                十连面板.SetActive(false);
                抽奖黑底.SetActive(false);
            }
        }
    }

    //抽奖结果展示
    async void 抽奖结果展示(int 次数)
    {
        //抽奖中播放动画
        if (次数 == 1)
        {
            // Both branches show the dark backdrop and play a clip before rolling. The panels that
            // display the filled slots are activated only after a delay, so the slots are written
            // while still hidden.
            抽奖黑底.SetActive(true);
            抽奖动画.Play("抽奖动画");
            // The roll is bucketed by upper bound: at most 2 is the jackpot, at most 10 is S (+10
            // coins), at most 30 is A (+5), at most 100 is B (+3), and anything higher is C (+1).
            // For example, a roll of 57 is above 30 but within 100, so it pays 3 coins.
            int a = MyTools.生成随机数(0, 200);
            int 金币数量 = 0;
            // The counter is incremented before the pity check. The draw that brings it to 100 has
            // its roll overridden to 1 and always hits the jackpot. For example, with 99 saved
            // draws, the next one becomes the hundredth and wins.
            全局管理脚本.Instance.抽奖当前次数++;
            if (全局管理脚本.Instance.抽奖当前次数 >= 100)
            {
                a = 1;
            }
            if (a <= 2)
            {
                抽奖文本[10].text = "本期大奖！";
                抽奖图标[10].sprite = 抽奖池信息.抽奖池.大奖图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.大奖图标.Count - 1)];
                // Copies the count that this jackpot took into 抽奖出来次数 for the share image, before
                // the counter is reset to 0.
                全局管理脚本.Instance.抽奖出来次数 = 全局管理脚本.Instance.抽奖当前次数;
                // A repeat jackpot pays 100 coins instead of unlocking again.
                if (全局管理脚本.Instance.是否解锁五条)
                {
                    金币数量 += 100;
                }
                else
                {
                    全局管理脚本.Instance.是否解锁五条 = true;//获得大奖
                }
                全局管理脚本.Instance.抽奖当前次数 = 0;
                抽奖分享图次数文本.text = $"共抽取{全局管理脚本.Instance.抽奖出来次数.ToString()}次";
                抽奖分享图.SetActive(true);
                抽奖分享音效.Play();
            }
            else if (a <= 10)
            {
                抽奖文本[10].text = "S：金币+10";
                抽奖图标[10].sprite = 抽奖池信息.抽奖池.S图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.S图标.Count - 1)];
                金币数量 += 10;
            }
            else if (a <= 30)
            {
                抽奖文本[10].text = "A：金币+5";
                抽奖图标[10].sprite = 抽奖池信息.抽奖池.A图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.A图标.Count - 1)];
                金币数量 += 5;
            }
            else if (a <= 100)
            {
                抽奖文本[10].text = "B：金币+3";
                抽奖图标[10].sprite = 抽奖池信息.抽奖池.B图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.B图标.Count - 1)];
                金币数量 += 3;
            }
            else
            {
                抽奖文本[10].text = "C：金币+1";
                抽奖图标[10].sprite = 抽奖池信息.抽奖池.C图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.C图标.Count - 1)];
                金币数量 += 1;
            }
            // The reward is already decided, and only its payout is delayed. Coins are added and
            // saved after 0.2 s, but the coin label is refreshed only after a further 0.5 s.
            await new TimeDelayer().TimeDelay(0.2f);
            抽奖音效.Play();
            全局管理脚本.Instance.金币数量 += 金币数量;
            存档读档脚本.保存存档("基本");
            抽奖计数文本.text = $"共抽取{全局管理脚本.Instance.抽奖当前次数.ToString()}次";
            存档读档脚本.保存存档("奖励");
            单抽面板.SetActive(true);
            提示文本显示($"金币+{金币数量.ToString()}！", 0.5f);
            await new TimeDelayer().TimeDelay(0.5f);

            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            // Setting this last is what lets the close button dismiss the result.
            是否抽奖完成 = true;
        }
        else
        {
            抽奖黑底.SetActive(true);
            抽奖动画.Play("抽奖动画十连");
            int 金币数量 = 0;
            // Ten independent rolls use the same tiers, and each roll increments the pity counter.
            // A jackpot inside the batch resets the counter, so later rolls count from 0. For
            // example, a counter of 95 makes the fifth roll reach 100 and win, and the batch ends
            // with the counter at 5.
            for (int i = 0; i < 10; i++)
            {
                int b = MyTools.生成随机数(0, 200);
                全局管理脚本.Instance.抽奖当前次数++;
                if (全局管理脚本.Instance.抽奖当前次数 >= 100)
                {
                    b = 1;
                }
                if (b <= 2)
                {
                    抽奖文本[i].text = "本期大奖！";
                    抽奖图标[i].sprite = 抽奖池信息.抽奖池.大奖图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.大奖图标.Count - 1)];
                    全局管理脚本.Instance.抽奖出来次数 = 全局管理脚本.Instance.抽奖当前次数;
                    if (全局管理脚本.Instance.是否解锁五条)
                    {
                        金币数量 += 100;
                    }
                    else
                    {
                        全局管理脚本.Instance.是否解锁五条 = true;//获得大奖
                    }
                    全局管理脚本.Instance.抽奖当前次数 = 0;
                    抽奖分享图次数文本.text = $"共抽取{全局管理脚本.Instance.抽奖出来次数.ToString()}次";
                    抽奖分享图.SetActive(true);
                    抽奖分享音效.Play();
                }
                else if (b <= 10)
                {
                    抽奖文本[i].text = "S：金币+10";
                    抽奖图标[i].sprite = 抽奖池信息.抽奖池.S图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.S图标.Count - 1)];
                    金币数量 += 10;
                }
                else if (b <= 30)
                {
                    抽奖文本[i].text = "A：金币+5";
                    抽奖图标[i].sprite = 抽奖池信息.抽奖池.A图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.A图标.Count - 1)];
                    金币数量 += 5;
                }
                else if (b <= 100)
                {
                    抽奖文本[i].text = "B：金币+3";
                    抽奖图标[i].sprite = 抽奖池信息.抽奖池.B图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.B图标.Count - 1)];
                    金币数量 += 3;
                }
                else
                {
                    抽奖文本[i].text = "C：金币+1";
                    抽奖图标[i].sprite = 抽奖池信息.抽奖池.C图标[MyTools.生成随机数(0, 抽奖池信息.抽奖池.C图标.Count - 1)];
                    金币数量 += 1;
                }
            }
            await new TimeDelayer().TimeDelay(0.2f);
            // The ten payouts are summed into one local total and added to the balance with a
            // single save.
            全局管理脚本.Instance.金币数量 += 金币数量;
            存档读档脚本.保存存档("基本");
            抽奖计数文本.text = $"共抽取{全局管理脚本.Instance.抽奖当前次数.ToString()}次";
            存档读档脚本.保存存档("奖励");
            十连面板.SetActive(true);
            抽奖音效.Play();
            await new TimeDelayer().TimeDelay(0.5f);

            提示文本显示($"金币+{金币数量.ToString()}！", 1f);

            // The extra second gives the ten-pull toast time to show before the coin label updates
            // and the close button unlocks.
            await new TimeDelayer().TimeDelay(1f);

            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();

            是否抽奖完成 = true;
        }
    }

    //兑换奖励
    void 兑换奖励()
    {
        // Each code must match the input text exactly and works only once, guarded by its own
        // unlock flag. A wrong code and a used code produce the same message.
        if (兑换码输入文本.text == "虫虫助手新年" && !全局管理脚本.Instance.是否解锁新春熊猫)
        {
            提示文本显示($"解锁通灵 新春熊猫！", 2f);
            全局管理脚本.Instance.是否解锁新春熊猫 = true;
            存档读档脚本.保存存档("奖励");
        }
        else if (兑换码输入文本.text == "虫虫助手来财" && !全局管理脚本.Instance.IsMobilePlatform() && !全局管理脚本.Instance.是否解锁金币)
        {
            提示文本显示($"兑换成功金币+300！", 2f);
            全局管理脚本.Instance.是否解锁金币 = true;
            全局管理脚本.Instance.金币数量 += 300;
            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            存档读档脚本.保存存档("基本");
            存档读档脚本.保存存档("奖励");
        }
        else
        {
            提示文本显示($"兑换码错误or已解锁!", 2f);
        }
    }

    //播放广告
    void 播放广告()
    {
        // Code 0 marks a plain coin ad, which 广告奖励 pays out as 20 coins.
        当前广告类型 = 0;
        Instance.提示文本显示($"播放广告", 2f);
        BridgeCore.ShowReward(null, new RewardListener());
    }

    //广告奖励
    public static void 广告奖励()
    {
        //播放广告
        if (当前广告类型 == 0)
        {
            // Static so that RewardListener can call it without an object reference. It acts on
            // whatever 当前广告类型 was set by the most recent ad request.
            全局管理脚本.Instance.金币数量 += 20;
            // Only the coin reward refreshes the label here. The unlock rewards below save the
            // "奖励" section without touching any UI.
            Instance.金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            存档读档脚本.保存存档("基本");
        }
        //兑换呆毛王
        else if (当前广告类型 == 1)
        {
            全局管理脚本.Instance.是否解锁呆毛 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换朗枪
        else if (当前广告类型 == 2)
        {
            全局管理脚本.Instance.是否解锁叉子 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换贝利亚
        else if (当前广告类型 == 3)
        {
            全局管理脚本.Instance.是否解锁贝利亚 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换虚白
        else if (当前广告类型 == 4)
        {
            全局管理脚本.Instance.是否解锁虚白 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换新骨架
        else if (当前广告类型 == 5)
        {
            全局管理脚本.Instance.是否解锁新骨架 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换谱尼
        else if (当前广告类型 == 6)
        {
            全局管理脚本.Instance.是否解锁谱尼 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换解斑
        else if (当前广告类型 == 7)
        {
            全局管理脚本.Instance.是否解锁解斑 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换五条
        else if (当前广告类型 == 8)
        {
            全局管理脚本.Instance.是否解锁五条 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换索伦森
        else if (当前广告类型 == 9)
        {
            全局管理脚本.Instance.是否解锁索伦森 = true;
            存档读档脚本.保存存档("奖励");
        }
        //兑换桃式
        else if (当前广告类型 == 10)
        {
            全局管理脚本.Instance.是否解锁桃式 = true;
            存档读档脚本.保存存档("奖励");
        }
    }

    //设置界面
    void 设置界面()
    {
        按钮音效.Play();//播放音乐
        玩法总面板.SetActive(true);
        设置面板.SetActive(true);
        当前玩法面板 = 设置面板;
        //读取上次设置
        背景音量进度条.value = 全局管理脚本.Instance.背景音量;
        音效音量进度条.value = 全局管理脚本.Instance.音效音量;
        //其他设置
        动态模糊开关.isOn = 全局管理脚本.Instance.是否动态模糊;
        屏幕抖动开关.isOn = 全局管理脚本.Instance.是否屏幕抖动;
    }

    //显示键位
    void 显示键位()
    {
        // The key-binding help panel is toggled by the same button, with 是否显示键位 tracking its
        // visibility.
        if (!是否显示键位)
        {
            是否显示键位 = true;
            键位说明面板.SetActive(true);
        }
        else
        {
            是否显示键位 = false;
            键位说明面板.SetActive(false);
        }
    }

    //打开按键修改界面
    public void 按键修改界面()
    {
        按钮音效.Play();//播放音乐
        // StartCoroutine by name passes the single scene-name argument to 切换场景.
        StartCoroutine(nameof(切换场景), "按键修改");
    }

    //返回开始界面
    void 返回开始界面()
    {
        按钮音效.Play();//播放音乐
        StartCoroutine(nameof(切换场景), "开始界面");
    }

    //强者挑战玩法
    public void 强者挑战玩法()
    {
        if (是否可操作)
        {
            // The gate is closed while the panel is built and reopened at the end, so a second
            // click can't re-enter setup.
            是否可操作 = false;

            // The target and difficulty are reset on every opening, so 开始挑战 refuses until a new
            // target is chosen.
            全局管理脚本.Instance.强者挑战目标 = "暂无";
            全局管理脚本.Instance.强者挑战难度 = "普通";

            按钮音效.Play();//播放音乐
            玩法总面板.SetActive(true);
            强者挑战面板.SetActive(true);

            //设置挑战者最高记录
            for (int i = 0; i < 强者挑战按钮.Count; i++)
            {
                if (i >= 3)
                {
                    强者挑战按钮[i].GetComponentInChildren<Text>().text = $"最高记录：{存档读档脚本.存档实例玩法.强者挑战最高分[i - 3].ToString()}";
                }
                GameObject go = 强者挑战按钮[i].gameObject;
                // Old listeners are removed before new ones are added, so reopening the panel
                // never stacks handlers.
                强者挑战按钮[i].onClick.RemoveAllListeners();
                强者挑战按钮[i].onClick.AddListener(() =>
                {
                    强者挑战按钮点击(go);
                });
            }

            当前玩法面板 = 强者挑战面板;

            是否可操作 = true;
        }
    }

    //强者挑战按钮点击
    void 强者挑战按钮点击(GameObject obj)
    {
        //难度选择
        if (obj.name == "难度选择")
        {
            // Toggles between the two difficulty strings. Any other stored value is left
            // unchanged.
            if (全局管理脚本.Instance.强者挑战难度 == "普通")
            {
                全局管理脚本.Instance.强者挑战难度 = "困难";
            }
            else if (全局管理脚本.Instance.强者挑战难度 == "困难")
            {
                全局管理脚本.Instance.强者挑战难度 = "普通";
            }
            按钮音效.Play();//播放音乐
            强者难度文本.text = $"{全局管理脚本.Instance.强者挑战难度}";
        }
        //开始挑战
        else if (obj.name == "开始挑战")
        {
            // The "暂无" placeholder means no target is chosen, so the scene switch happens only
            // after a target button has been clicked.
            if (全局管理脚本.Instance.强者挑战目标 != "暂无")
            {
                按钮音效.Play();//播放音乐
                //进入选人界面
                全局管理脚本.Instance.玩法模式 = "强者挑战";
                全局管理脚本.Instance.是否小队模式 = false;
                全局管理脚本.Instance.是否有2p选人 = false;
                StartCoroutine(nameof(切换场景), "选人界面");
                print("时间差不多咯~");
            }
            else
            {
                按钮音效.Play();//播放音乐
                提示文本显示("请先选择挑战目标哦~", 2f);
            }

        }
        //重置选择
        else if (obj.name == "重置选择")
        {
            按钮音效.Play();//播放音乐
            // Only target buttons, from index 3 onward, are scaled back to normal; the three
            // control buttons are left alone.
            for (int i = 3; i < 强者挑战按钮.Count; i++)
            {
                强者挑战按钮[i].gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            全局管理脚本.Instance.强者挑战目标 = "暂无";
        }
        //选择目标
        else
        {
            // Every target is returned to normal scale, and then the clicked one is enlarged to
            // 1.1. Its list index minus 3 becomes 强者挑战目标序号, which matches the high-score array
            // index used for the labels.
            int num = 0;
            按钮音效.Play();//播放音乐
            for (int i = 3; i < 强者挑战按钮.Count; i++)
            {
                强者挑战按钮[i].gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                if (强者挑战按钮[i].gameObject == obj)
                {
                    num = i;
                }
            }
            obj.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
            全局管理脚本.Instance.强者挑战目标 = obj.name;
            全局管理脚本.Instance.强者挑战目标序号 = num - 3;
            print("挑战目标：" + 全局管理脚本.Instance.强者挑战目标);
        }
    }



    //丰饶之间玩法
    void 丰饶之间玩法()
    {

    }

    //忍界大战玩法
    void 忍界大战玩法()
    {
        if (是否可操作)
        {
            是否可操作 = false;
            按钮音效.Play();
            玩法总面板.SetActive(true);
            忍界大战面板.SetActive(true);
            当前玩法面板 = 忍界大战面板;
            // The labels are refreshed before binding so the panel opens showing the current
            // multiplier and stage.
            忍战玩法设置显示();
            for (int i = 0; i < 忍战玩法按钮.Count; i++)
            {
                GameObject go = 忍战玩法按钮[i].gameObject;
                忍战玩法按钮[i].onClick.RemoveAllListeners();
                忍战玩法按钮[i].onClick.AddListener(() =>
                {
                    忍战玩法按钮点击(go);
                });
            }
            是否可操作 = true;
        }
    }

    //忍战玩法按钮点击
    void 忍战玩法按钮点击(GameObject obj)
    {
        // Button1 starts a solo war. Button2 enables second-player selection and the two-player
        // flag, and both go to the character select scene.
        if (obj.name == "Button1")
        {
            按钮音效.Play();
            全局管理脚本.Instance.玩法模式 = "忍界大战";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = false;
            全局管理脚本.Instance.忍战是否双人挑战 = false;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "Button2")
        {
            按钮音效.Play();
            全局管理脚本.Instance.玩法模式 = "忍界大战";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = true;
            全局管理脚本.Instance.忍战是否双人挑战 = true;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "难度选择")
        {
            // Cycles the enemy HP multiplier 1 → 1.5 → 2 → 3 → 1. These exact float comparisons
            // hold because the values are only ever assigned from the same literals; any other
            // value stays unchanged.
            if (全局管理脚本.Instance.忍战敌人血量倍率 == 1f)
            {
                全局管理脚本.Instance.忍战敌人血量倍率 = 1.5f;
            }
            else if (全局管理脚本.Instance.忍战敌人血量倍率 == 1.5f)
            {
                全局管理脚本.Instance.忍战敌人血量倍率 = 2f;
            }
            else if (全局管理脚本.Instance.忍战敌人血量倍率 == 2f)
            {
                全局管理脚本.Instance.忍战敌人血量倍率 = 3f;
            }
            else if (全局管理脚本.Instance.忍战敌人血量倍率 == 3f)
            {
                全局管理脚本.Instance.忍战敌人血量倍率 = 1f;
            }
            忍战玩法设置显示();
        }
        else if (obj.name == "关卡选择")
        {

        }
        else
        {
            print("功能开发中……");
        }
    }

    //忍战玩法设置
    void 忍战玩法设置显示()
    {
        // The multiplier is shown as a percentage, so 1.5 is displayed as "150%".
        忍战玩法按钮[2].gameObject.GetComponentInChildren<TextMeshProUGUI>().text = (全局管理脚本.Instance.忍战敌人血量倍率 * 100).ToString() + "%";
        忍战玩法按钮[3].gameObject.GetComponentInChildren<TextMeshProUGUI>().text = 全局管理脚本.Instance.忍战关卡选择;
    }

    //演练玩法
    void 演练玩法()
    {
        if (是否可操作)
        {
            按钮音效.Play();//播放音乐
            // Drill mode skips any settings panel and goes straight to character select with
            // second-player selection enabled.
            全局管理脚本.Instance.玩法模式 = "演练模式";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = true;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
    }

    //对战玩法
    void 对战玩法()
    {
        if (是否可操作)
        {
            是否可操作 = false;

            按钮音效.Play();//播放音乐
            玩法总面板.SetActive(true);
            对战玩法面板.SetActive(true);
            当前玩法面板 = 对战玩法面板;
            对战玩法设置显示();
            // A fixed count of 7 is bound, so the list must hold at least seven buttons.
            for (int i = 0; i < 7; i++)
            {
                GameObject go = 对战玩法按钮[i].gameObject;
                对战玩法按钮[i].onClick.RemoveAllListeners();
                对战玩法按钮[i].onClick.AddListener(() =>
                {
                    对战玩法按钮点击(go);
                });
            }
            是否可操作 = true;
        }
    }
    void 忍法图鉴()
    {
        按钮音效.Play();//播放音乐
        StartCoroutine(nameof(切换场景), "图鉴");
    }



    //对战玩法设置
    void 对战玩法设置显示()
    {
        // Unlike the war multiplier, this value is already stored as a percentage, so 150 is shown
        // as "150%" without scaling.
        对战玩法按钮[4].gameObject.GetComponentInChildren<TextMeshProUGUI>().text = 全局管理脚本.Instance.对战玩法血量倍率.ToString() + "%";
        对战玩法按钮[5].gameObject.GetComponentInChildren<TextMeshProUGUI>().text = 全局管理脚本.Instance.对战玩法战斗时间.ToString() + "S";
        对战玩法按钮[6].gameObject.GetComponentInChildren<TextMeshProUGUI>().text = 全局管理脚本.Instance.对战玩法人机难度;
    }

    //对战玩法按钮点击
    void 对战玩法按钮点击(GameObject obj)
    {
        // The four start buttons differ only in two flags: squad mode and versus AI. 玩法模式细分 names
        // the combination.
        if (obj.name == "Button1")
        {
            全局管理脚本.Instance.玩法模式 = "忍术对战";
            全局管理脚本.Instance.玩法模式细分 = "玩家单人";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = true;
            全局管理脚本.Instance.是否对战人机 = false;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "Button2")
        {
            全局管理脚本.Instance.玩法模式 = "忍术对战";
            全局管理脚本.Instance.玩法模式细分 = "人机单人";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = true;
            全局管理脚本.Instance.是否对战人机 = true;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "Button3")
        {
            全局管理脚本.Instance.玩法模式 = "忍术对战";
            全局管理脚本.Instance.玩法模式细分 = "玩家小队";
            全局管理脚本.Instance.是否小队模式 = true;
            全局管理脚本.Instance.是否有2p选人 = true;
            全局管理脚本.Instance.是否对战人机 = false;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "Button4")
        {
            全局管理脚本.Instance.玩法模式 = "忍术对战";
            全局管理脚本.Instance.玩法模式细分 = "人机小队";
            全局管理脚本.Instance.是否小队模式 = true;
            全局管理脚本.Instance.是否有2p选人 = true;
            全局管理脚本.Instance.是否对战人机 = true;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        else if (obj.name == "血量设置")
        {
            // Cycles the HP percentage 100 → 150 → 300 → 100. A stored 200 also moves to 300.
            if (全局管理脚本.Instance.对战玩法血量倍率 == 100)
            {
                全局管理脚本.Instance.对战玩法血量倍率 = 150;
            }
            else if (全局管理脚本.Instance.对战玩法血量倍率 == 150)
            {
                全局管理脚本.Instance.对战玩法血量倍率 = 300;
            }
            else if (全局管理脚本.Instance.对战玩法血量倍率 == 200)
            {
                全局管理脚本.Instance.对战玩法血量倍率 = 300;
            }
            else if (全局管理脚本.Instance.对战玩法血量倍率 == 300)
            {
                全局管理脚本.Instance.对战玩法血量倍率 = 100;
            }
            对战玩法设置显示();
        }
        else if (obj.name == "时间设置")
        {
            // Cycles the fight time 60 → 120 → 180 → 999 → 60 seconds, and the label appends "S",
            // for example "999S".
            if (全局管理脚本.Instance.对战玩法战斗时间 == 60)
            {
                全局管理脚本.Instance.对战玩法战斗时间 = 120;
            }
            else if (全局管理脚本.Instance.对战玩法战斗时间 == 120)
            {
                全局管理脚本.Instance.对战玩法战斗时间 = 180;
            }
            else if (全局管理脚本.Instance.对战玩法战斗时间 == 180)
            {
                全局管理脚本.Instance.对战玩法战斗时间 = 999;
            }
            else if (全局管理脚本.Instance.对战玩法战斗时间 == 999)
            {
                全局管理脚本.Instance.对战玩法战斗时间 = 60;
            }
            对战玩法设置显示();
        }
        else if (obj.name == "人机难度")
        {
            // Cycles the AI difficulty through three strings. Any other stored string is left
            // unchanged.
            if (全局管理脚本.Instance.对战玩法人机难度 == "简单")
            {
                全局管理脚本.Instance.对战玩法人机难度 = "一般";
            }
            else if (全局管理脚本.Instance.对战玩法人机难度 == "一般")
            {
                全局管理脚本.Instance.对战玩法人机难度 = "困难";
            }
            else if (全局管理脚本.Instance.对战玩法人机难度 == "困难")
            {
                全局管理脚本.Instance.对战玩法人机难度 = "简单";
            }
            对战玩法设置显示();
        }
        else
        {
            print("功能开发中……");
        }
    }

    //无尽试炼玩法
    void 无尽试炼玩法()
    {
        if (是否可操作)
        {
            是否可操作 = false;
            按钮音效.Play();//播放音乐
            玩法总面板.SetActive(true);
            无尽试炼面板.SetActive(true);
            当前玩法面板 = 无尽试炼面板;

            无尽试炼玩法设置显示();
            // All listeners are cleared before the three fixed bindings are added, so reopening
            // doesn't stack handlers.
            foreach (Button b in 无尽试炼玩法按钮) b.onClick.RemoveAllListeners();
            无尽试炼玩法按钮[0].onClick.AddListener(() =>
            {
                无尽试炼玩法按钮点击(0);
            });
            无尽试炼玩法按钮[1].onClick.AddListener(() =>
            {
                无尽试炼玩法按钮点击(1);
            });
            无尽试炼玩法按钮[2].onClick.AddListener(() =>
            {
                无尽试炼玩法按钮点击(2);
            });
            是否可操作 = true;
        }
    }

    //无尽试炼玩法设置显示
    void 无尽试炼玩法设置显示()
    {
        无尽试炼文本[0].text = $"{存档读档脚本.存档实例玩法.无尽试炼当前层.ToString()}/200层";
        无尽试炼文本[1].text = $"{存档读档脚本.存档实例玩法.无尽试炼最高层.ToString()}层";
    }

    void 无尽试炼玩法按钮点击(int v)
    {
        //挑战
        if (v == 0)
        {
            // The gate is closed before the scene switch so that further clicks are ignored during
            // the fade.
            是否可操作 = false;
            按钮音效.Play();//播放音乐
            全局管理脚本.Instance.玩法模式 = "无尽试炼";
            全局管理脚本.Instance.是否小队模式 = false;
            全局管理脚本.Instance.是否有2p选人 = false;
            StartCoroutine(nameof(切换场景), "选人界面");
        }
        //重置层数
        else if (v == 2)
        {
            是否可操作 = false;
            Debug.Log("重置层数！");
            // Resets the saved run to floor 1. It zeroes the first six entries of each of the
            // three blessing arrays and restores 2 ultimate points, 0 energy and a full health
            // ratio; the best floor is kept.
            存档读档脚本.存档实例玩法.无尽试炼当前层 = 1;
            存档读档脚本.存档实例玩法.无尽是否再战 = false;
            for (int i = 0; i < 6; i++)
            {
                存档读档脚本.存档实例玩法.无尽试炼小祝福[i] = 0;
                存档读档脚本.存档实例玩法.无尽试炼中祝福[i] = 0;
                存档读档脚本.存档实例玩法.无尽试炼大祝福[i] = 0;
                存档读档脚本.存档实例玩法.无尽当前奥义点 = 2;
                存档读档脚本.存档实例玩法.无尽当前能量 = 0;
                存档读档脚本.存档实例玩法.无尽当前血量比例 = 1f;
            }
            // The labels are refreshed and the "玩法" section is saved so the reset survives a
            // restart.
            无尽试炼玩法设置显示();
            存档读档脚本.保存存档("玩法");
            是否可操作 = true;
        }
    }

    //提示文本设置显示
    public void 提示文本显示(string 文本, float 时间)
    {
        提示文本.text = 文本;
        // Each call starts its own timer coroutine, which blanks the text when it expires.
        StartCoroutine(nameof(提示文本关闭), 时间);
    }

    //切换场景方法
    IEnumerator 切换场景(string 场景名)
    {
        // The gate is closed first so no panel can open during the fade.
        是否可操作 = false;
        场景过渡画布.GetComponentInChildren<Animator>().Play("场景淡出快");//淡出动画
        // Realtime waiting keeps the 0.5 s fade length even if Time.timeScale has been changed.
        yield return new WaitForSecondsRealtime(0.5f);
        SceneManager.LoadSceneAsync(场景名);
    }

    //提示文本关闭
    IEnumerator 提示文本关闭(float 时间)
    {
        // Realtime waiting lets toasts expire even while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(时间);
        提示文本.text = null;
    }

    /// <summary>
    /// Callback for BridgeCore.InitSdk. Preloading happens only after a successful initialisation.
    /// </summary>
    public class InitResultListener : IInitResultListener
    {
        public void OnError(string message)
        {
            Instance.提示文本显示($"广告初始化失败{message}", 2f);
        }
        public void OnSuccess()
        {
            BridgeCore.PreLoadReward(null, "YOUR_REWARD_AD_ID");
            BridgeCore.PreLoadHorizontalInsert(null, "YOUR_INSERT_AD_ID");
        }
    }
    /// <summary>
    /// Of these callbacks, only OnReward does anything: it grants the reward selected by 当前广告类型,
    /// and closing or failing grants nothing.
    /// </summary>
    public class RewardListener : IRewardListener
    {
        //广告界面被点击
        public void OnClick()
        {

        }
        public void OnClose(string key)
        {

        }
        public void OnError(string errorCode, string errorMessage)
        {

        }
        public void OnReward(string key, int arg)
        {
            广告奖励();
        }
        public void OnShow(string key)
        {

        }
        public void OnVideoEnd(string key)
        {

        }
        public void OnVideoStart()
        {

        }
        public void OnServiceResponse(int i)
        {

        }
    }

    /// <summary>
    /// OnClose pays 1 coin for watching an interstitial and lowers 插屏广告是否播放中, which allows the next
    /// interstitial request.
    /// </summary>
    public class HorizontalInsertListener : IInsertListener
    {
        public void OnClick()
        {

        }

        public void OnClose()
        {
            全局管理脚本.Instance.金币数量 += 1;
            Instance.金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            Instance.提示文本显示($"获得奖励，金币+1！", 1.5f);
            存档读档脚本.保存存档("基本");
            插屏广告是否播放中 = false;
        }

        public void OnError(string errorCode, string errorMessage)
        {

        }

        public void OnShow()
        {

        }
    }

}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global state kept across scenes: coins, settings and unlocks (saved by 存档读档脚本 under
/// "基本", "设置" and "奖励"), the mode chosen on the main menu, and both lineups handed from the
/// select screen to the battle.
/// </summary>
public class 全局管理脚本 : SingletonBase<全局管理脚本>
{
    [Header("基本")]
    public int 金币数量;

    [Header("设置")]
    public float 背景音量 = 1f;
    public float 音效音量 = 1f;
    public bool 是否动态模糊 = true;
    public bool 是否屏幕抖动 = true;

    [Header("奖励")]
    public int 抽奖当前次数;
    public int 抽奖出来次数;
    public bool 是否解锁五条;
    public bool 是否解锁叉子;
    public bool 是否解锁呆毛;
    public bool 是否解锁奶龙;
    public bool 是否解锁新春熊猫;
    public bool 是否解锁新骨架;
    public bool 是否解锁桃式;
    public bool 是否解锁索伦森;
    public bool 是否解锁虚白;
    public bool 是否解锁解斑;
    public bool 是否解锁谱尼;
    public bool 是否解锁贝利亚;
    public bool 是否解锁金币;

    //本次运行的插屏广告次数
    public int 广告播放次数;

    [Header("玩法")]
    public string 玩法模式;
    public string 玩法模式细分;
    public bool 是否小队模式;
    public bool 是否有2p选人;
    public bool 是否对战人机;
    public bool 忍战是否双人挑战;
    public float 忍战敌人血量倍率 = 1f;
    public string 忍战关卡选择 = "暂无";
    public int 对战玩法血量倍率 = 100;
    public int 对战玩法战斗时间 = 60;
    public string 对战玩法人机难度 = "简单";
    public string 强者挑战难度 = "普通";
    public string 强者挑战目标 = "暂无";
    public int 强者挑战目标序号;

    [Header("阵容")]
    //0-2忍者，3-5秘卷，6-8通灵，-1为空
    public List<int> 己方阵容 = new List<int>(9) { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public List<int> 敌方阵容 = new List<int>(9) { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    //双方小队当前登场的队员序号
    public List<int> 双方当前登场位 = new List<int>(2) { 0, 0 };
    public GameObject 己方登场角色;
    public GameObject 敌方登场角色;
    public 对战继承信息 己方对战继承信息 = new 对战继承信息();
    public 对战继承信息 敌方对战继承信息 = new 对战继承信息();

    /// <summary>
    /// What a side's fighter carries into its next battle of the same match (the squad member
    /// who stays on after a knockout).
    /// </summary>
    [System.Serializable]
    public class 对战继承信息
    {
        public float 当前血量比例 = 1f;
        public int 当前奥义点数 = 2;
    }

    protected override void Awake()
    {
        base.Awake();
        if (Instance == this)
        {
            DontDestroyOnLoad(gameObject);
        }
    }

    public bool IsMobilePlatform()
    {
        return Application.isMobilePlatform;
    }
}

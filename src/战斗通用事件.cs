/*
 * Runs a battle scene. Start spawns both fighters from the global lineup and mode. Update counts
 * down the match clock, time stop, slow motion and close-up. The death and end handlers write
 * results back to the global manager and save data before a delayed scene load. Other scripts call
 * it for hitboxes, grab boxes and walls, which all pass through one instantiate-scale-parent
 * helper, as well as for pooled effects, damage numbers, screen shake and camera close-ups.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// 战斗场景的通用服务：攻击框、抓取框、墙体框、纯特效和跳字的生成，屏幕抖动与镜头特写，
/// 战斗时停与时缓的计时，以及地图边缘。
/// </summary>
public class 战斗通用事件 : SingletonBase<战斗通用事件>
{
    [Header("战斗状态")]
    public bool 是否战斗状态;
    public bool 战斗时停;
    /// <summary>
    /// Counted down only while 战斗时停 is set; reaching zero clears the flag.
    /// </summary>
    public float 时停计时;
    public bool 时间缓速;
    /// <summary>
    /// Reset to 1 together with Time.timeScale when slow motion ends.
    /// </summary>
    public float 时缓尺度 = 1f;
    public float 时缓计时;

    [Header("地图边缘")]
    //0为最小值，1为最大值
    public float[] 地图x轴边缘 = new float[2] { -30f, 30f };
    public float[] 地图y轴边缘 = new float[2] { -6f, 0f };

    [Header("镜头")]
    public float 原始镜头大小 = 8f;
    public bool 是否镜头特写;
    public bool 是否特写限位;
    public Vector2 特写位置;
    public float 特写移动速度;
    public float 特写计时;
    public float 特写缩放比例 = 1f;
    public float 特写缩放速度;

    [Header("战斗流程")]
    //己方、敌方的登场位置
    public Vector2[] 登场位置 = new Vector2[2] { new Vector2(-8f, -3f), new Vector2(8f, -3f) };
    /// <summary>
    /// 999 or more means no clock, because Update counts down only below it; 登场 sets a lower value
    /// only in 忍术对战.
    /// </summary>
    public float 战斗剩余时间 = 999f;
    public string 战斗结果 = "暂无";
    /// <summary>
    /// Real-time seconds that 切换场景 waits before loading.
    /// </summary>
    public float 结算等待时间 = 4f;
    public Text 战斗时间文本;
    public Text 结算文本;
    public Text[] 保护值文本 = new Text[2];
    public Character 己方角色;
    public Character 敌方角色;

    [Header("预制体")]
    public GameObject 攻击框预制体;
    public GameObject 抓取框预制体;
    public GameObject 墙体框预制体;
    public GameObject 命中特效预制体;
    public GameObject 伤害跳字预制体;
    public GameObject 恢复跳字预制体;

    void Start()
    {
        登场();
    }

    void Update()
    {
        //战斗计时，时间到时血量比例高的一方获胜
        if (是否战斗状态 && 战斗剩余时间 < 999f)
        {
            战斗剩余时间 -= Time.deltaTime;
            // Floored and clamped so the label never shows a negative number.
            战斗时间文本.text = Mathf.Max(0, Mathf.FloorToInt(战斗剩余时间)).ToString();
            if (战斗剩余时间 <= 0)
            {
                float 己方比例 = (float)己方角色.当前血量 / 己方角色.总血量;
                float 敌方比例 = (float)敌方角色.当前血量 / 敌方角色.总血量;
                // The >= gives a tie to 己方; 战斗结束 clears 是否战斗状态, so this branch fires only once.
                战斗结束(己方比例 >= 敌方比例 ? "己方" : "敌方");
            }
        }
        //全局时停计时，时停期间技能冷却和替身无敌不计时
        if (战斗时停 && 时停计时 > 0)
        {
            时停计时 -= Time.deltaTime;
            if (时停计时 <= 0)
            {
                时停计时 = 0;
                战斗时停 = false;
            }
        }
        //时缓计时按缩放后的时间走完，结束后恢复正常速度
        if (时间缓速)
        {
            时缓计时 -= Time.deltaTime;
            if (时缓计时 <= 0)
            {
                时缓计时 = 0;
                时间缓速 = false;
                时缓尺度 = 1f;
                Time.timeScale = 1f;
            }
        }
        if (是否镜头特写)
        {
            // Counted in scaled time; at zero 镜头恢复 ends the close-up.
            特写计时 -= Time.deltaTime;
            if (特写计时 <= 0)
            {
                镜头恢复();
            }
        }
    }

    //以下为战斗流程相关
    /// <summary>
    /// 刷新双方状态UI
    /// </summary>
    public void 显示UI更新()
    {
        显示UI脚本.Instance.状态UI更新();
    }

    /// <summary>
    /// 浮空保护等级的UI显示
    /// </summary>
    public void 保护值UI更新(string 归属, int 保护等级)
    {
        // 敌方 writes label 1 and any other side label 0; a level of 0 or below blanks the label.
        保护值文本[归属 == "敌方" ? 1 : 0].text = 保护等级 > 0 ? "保护" + 保护等级 : "";
    }

    /// <summary>
    /// 按玩法生成双方当前登场的忍者：小队按双方当前登场位取阵容，秘卷通灵取阵容的3-5、6-8位
    /// </summary>
    void 登场()
    {
        全局管理脚本 全局 = 全局管理脚本.Instance;
        string 模式 = 全局.玩法模式;
        // Reads the fighter id at each side's current squad position; 生成角色 reads slots 3-5 and 6-8
        // relative to that same position.
        int 己方序号 = 全局.己方阵容[全局.双方当前登场位[0]];
        int 敌方序号 = 全局.敌方阵容[全局.双方当前登场位[1]];
        //忍界大战由关卡出敌，未选关卡时随机一名忍者
        if (模式 == "忍界大战" && (敌方序号 == -1 || 全局.忍战是否双人挑战))
        {
            // The integer range excludes its upper bound, so ids 2 through 20 can appear.
            敌方序号 = UnityEngine.Random.Range(2, 21);
        }
        // Requires the second player's pick in slot 0; without it the 双人挑战 flag still forces a
        // random enemy above, but no helper spawns.
        bool 双人挑战 = 模式 == "忍界大战" && 全局.忍战是否双人挑战 && 全局.敌方阵容[0] != -1;
        //忍战双人挑战时2P选的忍者作为己方副控上场，敌方不带秘卷通灵
        if (双人挑战)
        {
            // The helper uses 敌方阵容 slot 0 and its slots 3 and 6 for scroll and summon. It spawns 2
            // units below the 己方 point and is marked 副控, so 角色死亡结算 ignores its death.
            生成角色(全局.敌方阵容[0], 全局.敌方阵容, 0, "己方", 登场位置[0] + new Vector2(0, -2f)).是否副控 = true;
        }
        己方角色 = 生成角色(己方序号, 全局.己方阵容, 全局.双方当前登场位[0], "己方", 登场位置[0]);
        己方角色.是否主控 = true;
        // In 双人挑战 the all-empty list leaves the enemy's scroll and summon at "禁用".
        敌方角色 = 生成角色(敌方序号, 双人挑战 ? new List<int> { -1, -1, -1, -1, -1, -1, -1, -1, -1 } : 全局.敌方阵容, 全局.双方当前登场位[1], "敌方", 登场位置[1]);

        //人机：对战人机、忍界大战、无尽试炼、强者挑战的敌方由人机控制，对战的人机难度由主界面选择
        人机控制脚本 人机 = 敌方角色.GetComponent<人机控制脚本>();
        // Every other mode leaves the AI switched off.
        人机.是否启用人机 = (模式 == "忍术对战" && 全局.是否对战人机) || 模式 == "忍界大战" || 模式 == "无尽试炼" || 模式 == "强者挑战";
        if (模式 == "忍术对战")
        {
            // Any unrecognised string falls back to 简单.
            人机.人机难度 = 全局.对战玩法人机难度 == "困难" ? E_人机难度.困难 : 全局.对战玩法人机难度 == "一般" ? E_人机难度.一般 : E_人机难度.简单;
        }
        else if (模式 == "强者挑战")
        {
            // Only "困难" picks 困难, and anything else, "普通" included, gives 一般; other modes keep the
            // difficulty already on the component.
            人机.人机难度 = 全局.强者挑战难度 == "困难" ? E_人机难度.困难 : E_人机难度.一般;
        }

        //血量与继承
        if (模式 == "忍术对战")
        {
            // The multiplier is a percentage, e.g. 150 gives 1.5; the stored ratio carries a
            // fighter's health over from the previous round.
            设置血量(己方角色, 全局.对战玩法血量倍率 / 100f, 全局.己方对战继承信息.当前血量比例);
            设置血量(敌方角色, 全局.对战玩法血量倍率 / 100f, 全局.敌方对战继承信息.当前血量比例);
            己方角色.当前奥义点数 = 全局.己方对战继承信息.当前奥义点数;
            敌方角色.当前奥义点数 = 全局.敌方对战继承信息.当前奥义点数;
            战斗剩余时间 = 全局.对战玩法战斗时间;
        }
        else if (模式 == "忍界大战")
        {
            // The enemy always starts at full health here; only its maximum is scaled.
            设置血量(敌方角色, 全局.忍战敌人血量倍率, 1f);
        }
        else if (模式 == "无尽试炼")
        {
            玩法存档类 存档 = 存档读档脚本.存档实例玩法;
            // Blessings run before health is restored so that the saved ratio applies to the
            // boosted maximum.
            无尽祝福(己方角色, 存档);
            // e.g. a maximum of 1200 after blessings with a saved ratio of 0.5 gives 600.
            己方角色.当前血量 = (int)(己方角色.总血量 * 存档.无尽当前血量比例);
            己方角色.当前能量 = 存档.无尽当前能量;
            己方角色.当前奥义点数 = 存档.无尽当前奥义点;
        }
        // Set only after setup is complete, which starts the match clock and the blessing timers.
        是否战斗状态 = true;
        显示UI更新();
    }

    Character 生成角色(int 忍者序号, List<int> 阵容, int 登场位, string 归属, Vector2 位置)
    {
        GameObject 角色物体 = Instantiate(预制体池.Instance.忍者池.角色信息[忍者序号].图标绑定对象, 位置, Quaternion.identity);
        // The Character may sit on a child of the spawned prefab, so the search covers children.
        Character 角色 = 角色物体.GetComponentInChildren<Character>();
        角色.角色归属 = 归属;
        角色.角色控制方 = 归属;
        // Slot +3 holds the scroll and +6 the summon for the same squad position, e.g. position 1
        // reads slots 4 and 7; -1 gives "禁用" and a null icon.
        角色.绑定秘卷 = 阵容[登场位 + 3] == -1 ? "禁用" : 预制体池.Instance.秘卷池.角色信息[阵容[登场位 + 3]].图标名称;
        角色.绑定通灵 = 阵容[登场位 + 6] == -1 ? "禁用" : 预制体池.Instance.通灵池.角色信息[阵容[登场位 + 6]].图标名称;
        Sprite 秘卷图标 = 阵容[登场位 + 3] == -1 ? null : 预制体池.Instance.秘卷池.角色信息[阵容[登场位 + 3]].图标贴图;
        Sprite 通灵图标 = 阵容[登场位 + 6] == -1 ? null : 预制体池.Instance.通灵池.角色信息[阵容[登场位 + 6]].图标贴图;
        显示UI脚本.Instance.秘卷通灵图标更新(归属, 秘卷图标, 通灵图标);
        return 角色;
    }

    void 设置血量(Character 角色, float 倍率, float 比例)
    {
        // Maximum first, then current from it, both truncated: 1000 at 1.5 with ratio 0.4 gives
        // 1500 and 600.
        角色.总血量 = (int)(角色.总血量 * 倍率);
        角色.当前血量 = (int)(角色.总血量 * 比例);
    }

    /// <summary>
    /// 无尽试炼的祝福按加载界面的描述加到1P身上
    /// </summary>
    void 无尽祝福(Character 角色, 玩法存档类 存档)
    {
        // Each array counts picks per blessing, and indices 0-5 of all three are read here and in
        // the coroutine, so each needs at least six entries.
        int[] 小 = 存档.无尽试炼小祝福, 中 = 存档.无尽试炼中祝福, 大 = 存档.无尽试炼大祝福;
        角色.伤害加成 += 0.02f * 小[0];
        // Raises only the maximum, because 登场 sets current health afterwards; two picks give ×1.2.
        角色.总血量 = (int)(角色.总血量 * (1 + 0.1f * 小[1]));
        角色.移动速度 *= 1 + 0.006f * 小[2];
        角色.奥义伤害加成 += 0.1f * 小[3];
        角色.普攻伤害加成 += 0.06f * 小[4];
        角色.一技能伤害加成 += 0.06f * 小[5];
        角色.二技能伤害加成 += 0.06f * 小[5];
        角色.暴击倍率 += 0.3f * 中[0];
        角色.暴击率 += 6 * 中[1];
        角色.一技能无冷却概率 += 8 * 中[4];
        角色.二技能无冷却概率 += 8 * 中[4];
        // Each 中[5] pick cuts the cooldown by one, and owning any 大[0] cuts two more.
        角色.替身冷却 -= 中[5] + (大[0] > 0 ? 2 : 0);
        角色.秘卷伤害加成 += 4f * 大[3];
        // Blessings that need timers or state changes run every frame in the coroutine below.
        StartCoroutine(无尽祝福协程(角色, 中, 大));
    }

    IEnumerator 无尽祝福协程(Character 角色, int[] 中, int[] 大)
    {
        float 五秒计时 = 5f, 十秒计时 = 10f;
        bool 已保命 = false, 已加攻 = false;
        string 上次攻击状态 = "无";
        // Ends when the character is destroyed or dies; all timers pause while 是否战斗状态 is false.
        while (角色 != null && !角色.是否死亡)
        {
            if (是否战斗状态)
            {
                五秒计时 -= Time.deltaTime;
                十秒计时 -= Time.deltaTime;
                if (五秒计时 <= 0)
                {
                    五秒计时 = 5f;
                    // Integer division: a maximum of 1500 with 中[2]=2 heals 30 every five seconds.
                    if (中[2] > 0) 角色.血量回复(角色.总血量 * 中[2] / 100);
                }
                if (十秒计时 <= 0)
                {
                    十秒计时 = 10f;
                    // Random.Range(0,100) yields 0-99, so 中[3]=3 is a 30% chance every ten
                    // seconds, and 大[5]=1 gives a 50% chance of five seconds of armor.
                    if (UnityEngine.Random.Range(0, 100) < 10 * 中[3]) 角色.奥义点变动(1);
                    if (大[5] > 0 && UnityEngine.Random.Range(0, 100) < 25 + 25 * 大[5]) 角色.霸体(5f);
                }
                //替身降雷，奥义回血
                if (角色.攻击状态 != 上次攻击状态)
                {
                    // Checked only when 攻击状态 changes, so each entry into 替身 or 奥义 triggers once.
                    if (角色.攻击状态 == "替身" && 大[0] > 0)
                    {
                        Character 敌人 = 角色.追踪最近敌方();
                        for (int i = 0; 敌人 != null && i < 3 * 大[0]; i++)
                        {
                            // With 大[0]=1, three bolts fall at the nearest enemy's x -1, 0 and +1,
                            // since 3/2 is 1 in integer math.
                            角色.生成攻击特效(Resources.Load<GameObject>("雷电击"), new Vector2(敌人.底座位置.position.x + i - 3 * 大[0] / 2, 敌人.底座位置.position.y), new Vector2(1f, 1f), (int)角色.攻击方向.x, "雷电击", 角色, 角色.角色归属);
                        }
                    }
                    if (角色.攻击状态 == "奥义" && 大[1] > 0)
                    {
                        // e.g. 大[1]=1 heals 8% of maximum health per ultimate, with a 35% chance
                        // of a point.
                        角色.血量回复(角色.总血量 * 8 * 大[1] / 100);
                        if (UnityEngine.Random.Range(0, 100) < 35 * 大[1]) 角色.奥义点变动(1);
                    }
                    上次攻击状态 = 角色.攻击状态;
                }
                //低血保命与低血加攻
                if (大[2] > 0 && !已保命 && 角色.当前血量 < 角色.总血量 * 0.15f)
                {
                    // Fires once per fight when health drops below 15%, healing 15% and granting 3
                    // seconds of invincibility per pick.
                    已保命 = true;
                    角色.血量回复(角色.总血量 * 15 * 大[2] / 100);
                    角色.定时无敌(3f * 大[2]);
                }
                bool 低血 = 角色.当前血量 < 角色.总血量 * 0.2f;
                // Adds the bonus on dropping below 20% and removes it on recovering, so it is
                // never stacked; 大[4]=1 gives ±1.0.
                if (大[4] > 0 && 低血 != 已加攻)
                {
                    已加攻 = 低血;
                    角色.伤害加成 += (低血 ? 1 : -1) * (0.5f + 0.5f * 大[4]);
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// 角色死亡后的结算：小队还有队员则下一名登场，否则本场结束
    /// </summary>
    public void 角色死亡结算(Character 死亡角色)
    {
        // A helper's death never ends or switches the round, and deaths after the match has ended
        // are ignored.
        if (!是否战斗状态 || 死亡角色.是否副控)
        {
            return;
        }
        全局管理脚本 全局 = 全局管理脚本.Instance;
        int 方 = 死亡角色.角色归属 == "己方" ? 0 : 1;
        List<int> 阵容 = 方 == 0 ? 全局.己方阵容 : 全局.敌方阵容;
        int 下一位 = 全局.双方当前登场位[方] + 1;
        // Squads hold at most three members; an empty next slot or a non-squad mode ends the
        // match.
        if (全局.是否小队模式 && 下一位 < 3 && 阵容[下一位] != -1)
        {
            //胜方保留血量与奥义点，败方换下一名队员，回到加载界面
            是否战斗状态 = false;
            Character 胜方 = 方 == 0 ? 敌方角色 : 己方角色;
            全局管理脚本.对战继承信息 胜方继承 = 方 == 0 ? 全局.敌方对战继承信息 : 全局.己方对战继承信息;
            全局管理脚本.对战继承信息 败方继承 = 方 == 0 ? 全局.己方对战继承信息 : 全局.敌方对战继承信息;
            // The winner's ratio is stored so that 登场 restores it next round; the loser's next
            // member starts full with 2 points.
            胜方继承.当前血量比例 = (float)胜方.当前血量 / 胜方.总血量;
            胜方继承.当前奥义点数 = 胜方.当前奥义点数;
            败方继承.当前血量比例 = 1f;
            败方继承.当前奥义点数 = 2;
            // Advancing the position here is what makes the reloaded scene spawn the next member.
            全局.双方当前登场位[方] = 下一位;
            显示UI脚本.Instance.字幕显示((方 == 0 ? "己方" : "敌方") + "第" + (下一位 + 1) + "名队员登场！", 2f);
            StartCoroutine(切换场景("战斗加载场景"));
        }
        else
        {
            战斗结束(方 == 0 ? "敌方" : "己方");
        }
    }

    /// <summary>
    /// 本场结束：显示结果，按玩法记录，返回
    /// </summary>
    void 战斗结束(string 胜方)
    {
        是否战斗状态 = false;
        战斗结果 = 胜方;
        全局管理脚本 全局 = 全局管理脚本.Instance;
        玩法存档类 存档 = 存档读档脚本.存档实例玩法;
        string 下一场景 = "主界面";
        // 1P/2P wording appears only in 忍术对战 with a second player and no AI; otherwise the text is
        // from 己方's view.
        结算文本.text = 全局.是否有2p选人 && !全局.是否对战人机 && 全局.玩法模式 == "忍术对战" ? (胜方 == "己方" ? "1P胜利！" : "2P胜利！") : (胜方 == "己方" ? "胜利！" : "失败！");
        if (全局.玩法模式 == "无尽试炼" && 胜方 == "己方")
        {
            // The best floor follows the highest current floor reached, and 再战 is cleared because
            // the floor was won.
            存档.无尽试炼当前层 += 1;
            存档.无尽试炼最高层 = Mathf.Max(存档.无尽试炼最高层, 存档.无尽试炼当前层);
            存档.无尽是否再战 = false;
            存档.无尽当前血量比例 = (float)己方角色.当前血量 / 己方角色.总血量;
            存档.无尽当前能量 = 己方角色.当前能量;
            存档.无尽当前奥义点 = 己方角色.当前奥义点数;
            下一场景 = "战斗加载场景";
        }
        if (全局.玩法模式 == "无尽试炼")
        {
            //胜则记下一层，败则记下本层已选的祝福与再战
            存档读档脚本.保存存档("玩法");
        }
        else if (全局.玩法模式 == "强者挑战" && 胜方 == "己方")
        {
            //分数为剩余血量百分比，困难翻倍
            int 分数 = 100 * 己方角色.当前血量 / 己方角色.总血量 * (全局.强者挑战难度 == "困难" ? 2 : 1);
            // Integer math: 450 of 1000 health gives 45, doubled to 90 on 困难; the save happens
            // only when the best score is beaten.
            if (分数 > 存档.强者挑战最高分[全局.强者挑战目标序号])
            {
                存档.强者挑战最高分[全局.强者挑战目标序号] = 分数;
                存档读档脚本.保存存档("玩法");
            }
        }
        // Fresh positions and carry-over data so the next match starts from the first member at
        // full health.
        全局.双方当前登场位 = new List<int>(2) { 0, 0 };
        全局.己方对战继承信息 = new 全局管理脚本.对战继承信息();
        全局.敌方对战继承信息 = new 全局管理脚本.对战继承信息();
        StartCoroutine(切换场景(下一场景));
    }

    IEnumerator 切换场景(string 场景名)
    {
        // A real-time wait, so a paused or stopped time scale cannot hold the load; the time scale
        // is reset before the scene changes.
        yield return new WaitForSecondsRealtime(结算等待时间);
        Time.timeScale = 1f;
        SceneManager.LoadScene(场景名);
    }

    //以下为镜头效果
    /// <summary>
    /// 屏幕抖动，暂无为不抖动，两次为连抖两次，抖动参数为幅度
    /// </summary>
    public void 屏幕抖动(string 抖动类型, int 抖动参数)
    {
        if (抖动类型 == "暂无" || 全局管理脚本.Instance.是否屏幕抖动 == false)
        {
            return;
        }
        // Amplitude is 0.2 per unit of the parameter, and "两次" runs the cycle twice. The overload
        // below passes "", which counts as one normal shake.
        StartCoroutine(抖动协程(0.2f * 抖动参数, 抖动类型 == "两次" ? 2 : 1));
    }

    public void 屏幕抖动()
    {
        屏幕抖动("", 1);
    }

    IEnumerator 抖动协程(float 幅度, int 次数)
    {
        for (int i = 0; i < 次数; i++)
        {
            yield return new WaitForSecondsRealtime(0.0167f);
            // The offsets +a, -a, -0.5a and +0.5a sum to zero, so the net shift of each cycle is
            // zero.
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 幅度, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.035f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 幅度, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.035f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 幅度 * 0.5f, Camera.main.transform.position.z);
            yield return new WaitForSecondsRealtime(0.03f);
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 幅度 * 0.5f, Camera.main.transform.position.z);
        }
    }

    /// <summary>
    /// 镜头特写，镜头位置不超出地图水平边缘，持续时间结束后恢复
    /// </summary>
    /// <param name="特写位置"></param>
    /// <param name="移动速度"></param>
    /// <param name="持续时间"></param>
    /// <param name="缩放比例">相对原始镜头大小</param>
    /// <param name="缩放速度"></param>
    public void 镜头特写(Vector2 特写位置, float 移动速度, float 持续时间, float 缩放比例, float 缩放速度)
    {
        // Order matters: the unclamped setter clears 是否特写限位, so it must be set back to true
        // afterwards.
        镜头特写不限位(特写位置, 移动速度, 持续时间, 缩放比例, 缩放速度);
        是否特写限位 = true;
    }

    /// <summary>
    /// 镜头特写，镜头位置可以超出地图边缘
    /// </summary>
    public void 镜头特写不限位(Vector2 特写位置, float 移动速度, float 持续时间, float 缩放比例, float 缩放速度)
    {
        // Only stores the values and starts the timer; Update ends the close-up through 镜头恢复.
        是否镜头特写 = true;
        是否特写限位 = false;
        this.特写位置 = 特写位置;
        特写移动速度 = 移动速度;
        特写计时 = 持续时间;
        特写缩放比例 = 缩放比例;
        特写缩放速度 = 缩放速度;
    }

    /// <summary>
    /// 结束镜头特写，镜头回到跟随
    /// </summary>
    public void 镜头恢复()
    {
        是否镜头特写 = false;
        // Clears only the flag and timer; position, speed and zoom values keep their last
        // settings.
        特写计时 = 0;
    }

    //以下为生成函数
    /// <summary>
    /// 攻击框生成，跟随底座时挂在绑定角色的底座下，攻击框大小为缩放
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        // Character boxes attach to the character's base; the overload below attaches to the
        // effect's base and passes the effect on, so hits call back to it.
        GameObject 攻击框对象 = 生成框体(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        攻击框对象.GetComponent<攻击框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 攻击框对象;
    }

    /// <summary>
    /// 特效的攻击框生成，跟随底座时挂在绑定特效的特效底座下
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        GameObject 攻击框对象 = 生成框体(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定特效.特效底座.transform);
        攻击框对象.GetComponent<攻击框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 攻击框对象;
    }

    /// <summary>
    /// 抓取框生成
    /// </summary>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        // Same path as attack boxes, with grab-specific fields including 抓取回调.
        GameObject 抓取框对象 = 生成框体(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        抓取框对象.GetComponent<抓取框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
        return 抓取框对象;
    }

    /// <summary>
    /// 特效的抓取框生成
    /// </summary>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        GameObject 抓取框对象 = 生成框体(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定特效.特效底座.transform);
        抓取框对象.GetComponent<抓取框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
        return 抓取框对象;
    }

    /// <summary>
    /// 墙体框生成，反弹墙会击飞浮空和躺地的敌人
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        // This overload carries damage and launch values; the next one carries only a side and
        // duration, for blocking walls.
        GameObject 墙体框对象 = 生成框体(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        墙体框对象.GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 对空范围, 持续时间, 攻击伤害, 攻击强度, 击飞力度, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 抖动类型, 抖动参数);
    }

    /// <summary>
    /// 墙体框生成，带墙体归属，阻挡墙会挡住敌方角色和飞行物
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, string 墙体归属, float[] 对空范围, float 持续时间)
    {
        GameObject 墙体框对象 = 生成框体(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色.底座位置);
        墙体框对象.GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 墙体归属, 对空范围, 持续时间);
    }

    /// <summary>
    /// 实例化框体，大小即缩放，跟随底座时挂到给定底座下
    /// </summary>
    private GameObject 生成框体(GameObject 预制体, Vector2 生成位置, string 跟随类型, Vector2 大小, Transform 底座)
    {
        // Spawned in world space at z 0; the size is applied as local scale, so it multiplies the
        // prefab collider's dimensions.
        GameObject 框体 = Instantiate(预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        框体.transform.localScale = new Vector3(大小.x, 大小.y, 1);
        if (跟随类型 == "跟随底座")
        {
            // SetParent keeps the world position and scale, so the box stays where it spawned and
            // then moves with the base.
            框体.transform.SetParent(底座);
        }
        return 框体;
    }

    /// <summary>
    /// 纯特效生成，从对象池取出，跟随类型：跟随相机，跟随角色，跟随底座，其余不跟随；图层为贴图的排序层
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层)
    {
        // Pooled, unlike the boxes; the rotation is left as it was when 水平方向 is neither 1 nor -1.
        GameObject 效果 = ObjectPool.Instance.GetObject(特效);
        效果.GetComponent<纯特效脚本>().初始化(绑定角色, 效果);
        效果.transform.position = new Vector3(生成位置.x, 生成位置.y, 0);
        // Multiplies the current scale, e.g. a scale of 2 with 生成大小 1.5 gives 3.
        效果.transform.localScale = new Vector3(效果.transform.localScale.x * 生成大小.x, 效果.transform.localScale.y * 生成大小.y, 1);
        if (水平方向 == -1)
        {
            效果.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (水平方向 == 1)
        {
            效果.transform.rotation = new Quaternion(0, 0, 0, 0);
        }
        if (跟随类型 == "跟随相机")
        {
            效果.transform.SetParent(Camera.main.transform);
        }
        else if (跟随类型 == "跟随角色")
        {
            效果.transform.SetParent(绑定角色.transform);
        }
        else if (跟随类型 == "跟随底座")
        {
            效果.transform.SetParent(绑定角色.底座位置);
        }
        // Every child renderer takes the layer, so the sprites of a multi-part effect draw
        // together.
        foreach (SpriteRenderer 贴图 in 效果.GetComponentsInChildren<SpriteRenderer>())
        {
            贴图.sortingLayerName = 图层;
        }
        效果.GetComponent<Animator>().Play(动画);
        return 效果;
    }

    /// <summary>
    /// 纯特效生成，消失时间后放回对象池
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层, float 消失时间)
    {
        GameObject 效果 = 生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色, 图层);
        // 定时销毁 on the effect's script handles the return to the pool; the plain overload leaves
        // that to whoever ends the effect.
        效果.GetComponent<纯特效脚本>().定时销毁(消失时间);
        return 效果;
    }

    /// <summary>
    /// 伤害跳字，暴击时放大
    /// </summary>
    public void 生成伤害跳字(int 伤害值, Vector2 生成位置, string 归属, bool 是否暴击)
    {
        GameObject 跳字 = Instantiate(伤害跳字预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        跳字.GetComponentInChildren<TMP_Text>().text = 伤害值.ToString();
        if (是否暴击)
        {
            // A crit shows at 1.5 times the prefab scale; numbers are destroyed after one second
            // rather than pooled.
            跳字.transform.localScale = 跳字.transform.localScale * 1.5f;
        }
        Destroy(跳字, 1f);
    }

    /// <summary>
    /// 恢复跳字
    /// </summary>
    public void 生成恢复跳字(int 恢复值, Vector2 生成位置)
    {
        GameObject 跳字 = Instantiate(恢复跳字预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        // Prefixed with "+" and likewise destroyed after one second.
        跳字.GetComponentInChildren<TMP_Text>().text = "+" + 恢复值.ToString();
        Destroy(跳字, 1f);
    }
}

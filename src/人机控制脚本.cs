/*
 * Drives a Character as a computer-controlled fighter. While 是否启用人机 is set, each frame first finds
 * a target; with none, it only searches. Once locked, it computes range flags, then an attack
 * flag, then a string state (攻击, 追击, 走位 or 挨打). Move turns that state into the character's
 * 底座控制.输入方向, and 人机攻击 fires skills by difficulty and state; 替身 and 移动取消后摇 follow. On 困难 it also
 * scans for opposing 通灵 effects and steers away from them, and the custom modes hand attack, chase
 * and positioning decisions to the Character itself.
 */
using System;
using System.Collections;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
public class 人机控制脚本 : MonoBehaviour
{
    public bool 是否启用人机;
    public E_人机难度 人机难度 = E_人机难度.简单;
    public string 人机状态 = "待机";
    /// <summary>
    /// Half-widths of the box around the target, in world units, that counts as in position;
    /// outside it on an axis, Move chases along that axis.
    /// </summary>
    public float 水平追击范围 = 4.5f;
    public float 竖直追击范围 = 1;
    public bool 攻击状态;
    /// <summary>
    /// True when the target is inside both 水平追击范围 and 竖直追击范围; set by 更新位置状态.
    /// </summary>
    public bool 位置状态;
    /// <summary>
    /// 水平追击 and 竖直追击 are written only when 位置状态 is false, so inside the box they keep their last
    /// values.
    /// </summary>
    public bool 水平追击;
    public bool 竖直追击;
    public bool 是否躲避通灵;
    public bool 是否放手一搏;
    public Character 绑定角色;
    public Character 锁定目标;
    public Transform 底座位置;
    /// <summary>
    /// Position of the nearest opposing 通灵 effect found by 通灵检测; read by the 困难 走位 movement only
    /// while 是否躲避通灵 is true.
    /// </summary>
    public Vector2 通灵远离位置;
    /// <summary>
    /// The point the 困难 走位 movement runs from, recomputed each frame it is used.
    /// </summary>
    public Vector2 参考远离位置;
    public E_人机自定义模式 人机自定义模式;

    [Header("简单难度参数")]
    [SerializeField] private float 简单人机发呆计时 = 0;
    /// <summary>
    /// Guards against starting a second daze coroutine while one attack-then-daze cycle is running;
    /// Move clears it when the daze ends.
    /// </summary>
    [SerializeField] private bool 简单人机是否发呆 = false;

    void Awake()
    {
        绑定角色 = GetComponent<Character>();
        // Also stored here so target search and 通灵检测 can measure from this point without going
        // through 绑定角色.
        底座位置 = 绑定角色.底座位置;
    }

    void Start()
    {

    }

    void Update()
    {
        if (是否启用人机)
        {
            // With no target the rest of the pipeline is skipped, since every later step reads
            // 锁定目标.
            if (锁定目标 == null)
            {
                更新锁定目标();
                return;
            }
            // Order matters: the position and attack flags feed 更新人机状态, and Move and 人机攻击 read the
            // resulting state in the same frame.
            更新位置状态();
            更新攻击状态();
            更新人机状态();
            Move();
            人机攻击();
            人机替身();
            绑定角色.移动取消后摇();
        }
    }

    private void 人机替身()
    {
        if (人机难度 == E_人机难度.一般)
        {
            // On 一般, 替身 fires whenever the character is being hit (but not grabbed), its cooldown
            // is ready, the target is within 12 x units and the target is not invincible.
            if (绑定角色.受击状态 != "无" && 绑定角色.受击状态 != "抓取" && 绑定角色.替身冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 12 && 锁定目标.是否无敌 == false)
            {
                绑定角色.使用替身();
                return;
            }
        }
        else if (人机难度 == E_人机难度.困难)
        {
            if (绑定角色.受击状态 != "无" && 绑定角色.受击状态 != "抓取" && 绑定角色.替身冷却计时 <= 0 && 锁定目标.是否无敌 == false)
            {
                // Close up (within 11 x units) 困难 waits for the target to be mid-attack before
                // escaping.
                if (Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 11)
                {
                    if (锁定目标.攻击状态 != "无")
                    {
                        绑定角色.使用替身();
                    }
                }
                else
                {
                    // && binds tighter than ||, so this reads: 通灵 ready, or 秘卷 ready together with
                    // either skill ready.
                    if (绑定角色.通灵冷却计时 <= 0 || 绑定角色.秘卷冷却计时 <= 0 && (绑定角色.一技能冷却计时 <= 0 || 绑定角色.二技能冷却计时 <= 0))
                    {
                        绑定角色.使用替身();
                    }
                }

                // Checked apart from the distance branch above, so 使用替身 can be called twice in one
                // frame when the target has no 奥义 points and 霸体 below 3.
                if (锁定目标.当前奥义点数 == 0 && 锁定目标.霸体等级 < 3)
                {
                    绑定角色.使用替身();
                }
                return;
            }
        }
        return;
    }
    private void 人机攻击()
    {
        if (人机状态 == "攻击")
        {
            if (人机难度 == E_人机难度.简单)
            {
                // 简单 attacks only while no daze countdown is running.
                if (简单人机发呆计时 <= 0)
                {
                    if (简单人机是否发呆 == false)
                    {
                        // Starts an attack-then-daze cycle: after 0.5 to 3 seconds the coroutine
                        // sets a 2 to 5 second daze, e.g. 1.2 s of attacking then 3.4 s idle.
                        简单人机是否发呆 = true;
                        StartCoroutine(简单人机发呆携程(UnityEngine.Random.Range(0.5f, 3f)));
                    }
                    // Every available action is attempted in the same frame in this order: 二技能,
                    // 一技能, then 普攻.
                    if (绑定角色.二技能冷却计时 <= 0)
                    {
                        绑定角色.使用二技能();
                    }
                    if (绑定角色.一技能冷却计时 <= 0)
                    {
                        绑定角色.使用一技能();
                    }
                    绑定角色.使用普攻();
                    return;
                }
            }
            else if (人机难度 == E_人机难度.一般)
            {
                // 一般 uses 奥义 with at least 4 points while the target's 替身 cooldown is 8 or more
                // and it is not invincible.
                if (绑定角色.当前奥义点数 >= 4 && 锁定目标.替身冷却计时 >= 8 && 锁定目标.是否无敌 == false)
                {
                    // Fires when the target's health is at most (1 + 伤害加成) × 2600, e.g. 伤害加成 0.25
                    // gives 3250, or when own 通灵 is ready anyway.
                    if (锁定目标.当前血量 <= (1 + 绑定角色.伤害加成) * 2600f || 绑定角色.通灵冷却计时 <= 0)
                    {
                        绑定角色.使用奥义();
                    }
                }
                if (绑定角色.秘卷冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 5)
                {
                    绑定角色.使用秘卷();
                }
                // 通灵 waits until 秘卷 is on cooldown and the target is within 3 x units, so 秘卷 is
                // spent first.
                if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 3)
                {
                    绑定角色.使用通灵();
                }
                if (绑定角色.二技能冷却计时 <= 0)
                {
                    绑定角色.使用二技能();
                }
                if (绑定角色.一技能冷却计时 <= 0)
                {
                    绑定角色.使用一技能();
                }
                绑定角色.使用普攻();
                return;
            }
            else if (人机难度 == E_人机难度.困难)
            {
                // Built-in logic runs for the enum's 0 value or 叠加.
                if ((int)人机自定义模式 == 0 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    // Same 奥义 rule as 一般, but the 替身-cooldown and health thresholds come from the
                    // character's own 奥义斩杀时间 and 奥义斩杀血量 instead of 8 and 2600.
                    if (绑定角色.当前奥义点数 >= 4 && 锁定目标.替身冷却计时 >= 绑定角色.奥义斩杀时间 && 锁定目标.是否无敌 == false && 锁定目标.当前血量 <= (1 + 绑定角色.伤害加成) * 绑定角色.奥义斩杀血量)
                    {
                        绑定角色.使用奥义();
                        // Shows the enemy-side expression through the 显示UI脚本 singleton when 奥义 is
                        // attempted.
                        显示UI脚本.Instance.敌方表情();
                    }
                    if (绑定角色.秘卷冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 5)
                    {
                        // 秘卷 is saved for a target that has 霸体 or is attacking.
                        if (锁定目标.霸体等级 >= 1 || 锁定目标.攻击状态 != "无")
                        {
                            绑定角色.使用秘卷();
                        }
                    }
                    if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 3)
                    {
                        // 通灵 is used only when the target's 霸体 exceeds our own and the target is
                        // attacking.
                        if (锁定目标.霸体等级 > 绑定角色.霸体等级 && 锁定目标.攻击状态 != "无")
                        {
                            绑定角色.使用通灵();
                        }
                    }
                    // 一技能 is pressed when ready or while its 2nd or 3rd segment window timer is
                    // open, to continue the chain.
                    if (绑定角色.一技能冷却计时 <= 0)
                    {
                        绑定角色.使用一技能();
                    }
                    else if (绑定角色.一技能2段可接计时 > 0)
                    {
                        绑定角色.使用一技能();
                    }
                    else if (绑定角色.一技能3段可接计时 > 0)
                    {
                        绑定角色.使用一技能();
                    }

                    // 二技能 follows the same chain rule as 一技能.
                    if (绑定角色.二技能冷却计时 <= 0)
                    {
                        绑定角色.使用二技能();
                    }
                    else if (绑定角色.二技能2段可接计时 > 0)
                    {
                        绑定角色.使用二技能();
                    }
                    else if (绑定角色.二技能3段可接计时 > 0)
                    {
                        绑定角色.使用二技能();
                    }

                    // Follow-up sub-skills are fired as soon as the character flags them as
                    // available.
                    if (绑定角色.子技能一可接)
                    {
                        绑定角色.使用子技能一();
                    }
                    if (绑定角色.子技能二可接)
                    {
                        绑定角色.使用子技能二();
                    }
                    绑定角色.使用普攻();
                    return;
                }
                else if (人机自定义模式 == E_人机自定义模式.自定义 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    // The character decides the whole attack, with this controller passed in for
                    // its state and target.
                    绑定角色.困难人机攻击(this);
                    return;
                }
            }
        }
        else if (人机状态 == "追击")
        {
            // Chasing on 一般 uses the skills with their reach windows: 二技能 within 8 x and 2.5 y,
            // 一技能 within 10 x and 1.5 y; 简单 fires nothing while chasing.
            if (人机难度 == E_人机难度.一般)
            {
                if (绑定角色.二技能冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 8 && Math.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 2.5f)
                {
                    绑定角色.使用二技能();
                }
                if (绑定角色.一技能冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 10 && Math.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 1.5f)
                {
                    绑定角色.使用一技能();
                }
                if (绑定角色.秘卷冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 5)
                {
                    绑定角色.使用秘卷();
                }
                if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 3)
                {
                    绑定角色.使用通灵();
                }
                return;
            }
            else if (人机难度 == E_人机难度.困难)
            {
                if ((int)人机自定义模式 == 0 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    if (绑定角色.二技能冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 8 && Math.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 2.5f)
                    {
                        绑定角色.使用二技能();
                    }
                    if (绑定角色.一技能冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 10 && Math.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 1.5f)
                    {
                        绑定角色.使用一技能();
                    }
                    // 困难 spends 秘卷 while chasing only on a target with 霸体 below 2, both its 秘卷 and
                    // 通灵 on cooldown, not invincible, and 替身 cooldown at least 3.
                    if (绑定角色.秘卷冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 5 && 锁定目标.霸体等级 < 2 && 锁定目标.秘卷冷却计时 > 0 && 锁定目标.通灵冷却计时 > 0 && 锁定目标.是否无敌 == false && 锁定目标.替身冷却计时 >= 3)
                    {
                        绑定角色.使用秘卷();
                    }
                    // 通灵 reaches 7 x units here but needs the target's 替身 cooldown to be at least
                    // 10.
                    if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 7 && 锁定目标.霸体等级 < 2 && 锁定目标.秘卷冷却计时 > 0 && 锁定目标.是否无敌 == false && 锁定目标.替身冷却计时 >= 10)
                    {
                        绑定角色.使用通灵();
                    }
                    return;
                }
                else if (人机自定义模式 == E_人机自定义模式.自定义 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    // Chase decisions are handed to the character.
                    绑定角色.困难人机追击(this);
                    return;
                }
            }


        }
        else if (人机状态 == "走位")
        {
            // While repositioning only 困难 acts, and only to punish a target that has 霸体 or is
            // attacking: 秘卷 within 4, 通灵 within 5.
            if (人机难度 == E_人机难度.困难)
            {
                if ((int)人机自定义模式 == 0 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    if (绑定角色.秘卷冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 4)
                    {
                        if (锁定目标.霸体等级 >= 1 || 锁定目标.攻击状态 != "无")
                        {
                            绑定角色.使用秘卷();
                        }
                    }
                    if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Math.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 5)
                    {
                        if (锁定目标.霸体等级 >= 1 || 锁定目标.攻击状态 != "无")
                        {
                            绑定角色.使用通灵();
                        }
                        return;
                    }
                    return;
                }
                else if (人机自定义模式 == E_人机自定义模式.自定义 || 人机自定义模式 == E_人机自定义模式.叠加)
                {
                    // Positioning decisions are handed to the character.
                    绑定角色.困难人机走位(this);
                    return;
                }
            }
        }
        return;
    }

    private void Move()
    {
        if (人机难度 == E_人机难度.简单)
        {
            // The daze countdown overrides every state on 简单.
            if (简单人机发呆计时 > 0)
            {
                简单人机发呆计时 -= Time.deltaTime;
                绑定角色.底座控制.输入方向 = new Vector2(0, 0);
                // Clearing the flag here lets the next attack frame start a new daze cycle.
                if (简单人机发呆计时 <= 0)
                {
                    简单人机是否发呆 = false;
                }
                return;
            }
            else if (人机状态 == "追击" || 人机状态 == "攻击")
            {

                // Horizontal input points at the target only when outside 水平追击范围; at equal x it is
                // -1.
                if (水平追击)
                {
                    if (绑定角色.底座位置.position.x < 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = 1;
                    }
                    else if (绑定角色.底座位置.position.x >= 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = -1;
                    }
                }
                else
                {
                    绑定角色.底座控制.输入方向.x = 0;
                }
                // When 竖直追击 is false the y input is left as it was.
                if (竖直追击)
                {
                    if (绑定角色.底座位置.position.y < 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = 1;
                        return;
                    }
                    else if (绑定角色.底座位置.position.y >= 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = -1;
                        return;
                    }
                }
                return;
            }
            else
            {
                // 走位 and 挨打 both stop the 简单 character.
                绑定角色.底座控制.输入方向 = new Vector2(0, 0);
                return;
            }
        }
        else if (人机难度 == E_人机难度.一般)
        {
            if (人机状态 == "追击" || 人机状态 == "攻击")
            {
                if (水平追击)
                {
                    if (绑定角色.底座位置.position.x < 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = 1;
                    }
                    else if (绑定角色.底座位置.position.x >= 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = -1;
                    }
                }
                else
                {
                    绑定角色.底座控制.输入方向.x = 0;
                }
                if (竖直追击)
                {
                    if (绑定角色.底座位置.position.y < 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = 1;
                        return;
                    }
                    else if (绑定角色.底座位置.position.y >= 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = -1;
                        return;
                    }
                }
                return;
            }
            else if (人机状态 == "走位")
            {
                // 一般 repositions by moving away from the target on both axes, e.g. left of it
                // gives x -1 and below it gives y -1.
                if (绑定角色.底座位置.position.x < 锁定目标.底座位置.position.x)
                {
                    绑定角色.底座控制.输入方向.x = -1;
                }
                else if (绑定角色.底座位置.position.x >= 锁定目标.底座位置.position.x)
                {
                    绑定角色.底座控制.输入方向.x = 1;
                }
                if (绑定角色.底座位置.position.y < 锁定目标.底座位置.position.y)
                {
                    绑定角色.底座控制.输入方向.y = -1;
                    return;
                }
                else if (绑定角色.底座位置.position.y >= 锁定目标.底座位置.position.y)
                {
                    绑定角色.底座控制.输入方向.y = 1;
                    return;
                }
                return;

            }
            else
            {
                绑定角色.底座控制.输入方向 = new Vector2(0, 0);
                return;
            }
        }
        else if (人机难度 == E_人机难度.困难)
        {
            if (人机状态 == "追击" || 人机状态 == "攻击")
            {
                if (水平追击)
                {
                    if (绑定角色.底座位置.position.x < 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = 1;
                    }
                    else if (绑定角色.底座位置.position.x >= 锁定目标.底座位置.position.x)
                    {
                        绑定角色.底座控制.输入方向.x = -1;
                    }
                }
                else
                {
                    绑定角色.底座控制.输入方向.x = 0;
                }
                if (竖直追击)
                {
                    if (绑定角色.底座位置.position.y < 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = 1;
                        return;
                    }
                    else if (绑定角色.底座位置.position.y >= 锁定目标.底座位置.position.y)
                    {
                        绑定角色.底座控制.输入方向.y = -1;
                        return;
                    }
                }
                return;
            }
            else if (人机状态 == "走位")
            {
                // 通灵检测 ran earlier this frame in 更新攻击状态, so 是否躲避通灵 and 通灵远离位置 are current.
                if (是否躲避通灵 == false)
                {
                    参考远离位置 = (Vector2)锁定目标.底座位置.position;
                }
                else
                {
                    // Flees from the midpoint of target and effect, e.g. target (4,0) and effect
                    // (10,2) give (7,1); standing at (5,0) then yields input (-1,-1).
                    参考远离位置 = 0.5f * ((Vector2)锁定目标.底座位置.position + 通灵远离位置);
                }

                if (绑定角色.底座位置.position.x < 参考远离位置.x)
                {
                    绑定角色.底座控制.输入方向.x = -1;
                }
                else if (绑定角色.底座位置.position.x >= 参考远离位置.x)
                {
                    绑定角色.底座控制.输入方向.x = 1;
                }
                if (绑定角色.底座位置.position.y < 参考远离位置.y)
                {
                    绑定角色.底座控制.输入方向.y = -1;
                    return;
                }
                else if (绑定角色.底座位置.position.y >= 参考远离位置.y)
                {
                    绑定角色.底座控制.输入方向.y = 1;
                    return;
                }
                return;

            }
            else
            {
                // 挨打 stops the character.
                绑定角色.底座控制.输入方向 = new Vector2(0, 0);
                return;
            }
        }
    }

    public void 更新锁定目标()
    {
        // Only opponents within 100 x units are candidates; each closer one lowers the limit.
        float 距离 = 100;
        Character 锁定 = null;

        try
        {
            // Ownership strings pick the opposing side; any other value finds no target.
            if (绑定角色.角色归属 == "己方")
            {
                Character[] 角色表;
                角色表 = FindObjectsOfType<Character>();
                if (角色表 != null)
                {
                    for (int i = 0; i < 角色表.Count(); i++)
                    {
                        // <= lets a later character at an equal distance replace an earlier one.
                        if (角色表[i].角色归属 == "敌方" && Mathf.Abs(角色表[i].底座位置.position.x - 底座位置.position.x) <= 距离)
                        {
                            距离 = Mathf.Abs(角色表[i].底座位置.position.x - 底座位置.position.x);
                            锁定 = 角色表[i];
                        }
                    }
                    // The return still runs the finally block, which commits the choice.
                    return;
                }
            }
            else if (绑定角色.角色归属 == "敌方")
            {
                Character[] 角色表 = FindObjectsOfType<Character>();
                if (角色表 != null)
                {
                    for (int i = 0; i < 角色表.Count(); i++)
                    {
                        if (角色表[i].角色归属 == "己方" && Mathf.Abs(角色表[i].底座位置.position.x - 底座位置.position.x) <= 距离)
                        {
                            距离 = Mathf.Abs(角色表[i].底座位置.position.x - 底座位置.position.x);
                            锁定 = 角色表[i];
                        }
                    }
                    return;
                }
            }
        }
        finally
        {
            // Without a candidate 锁定目标 stays null and Update searches again next frame.
            if (锁定 != null)
            {
                锁定目标 = 锁定;
                print("仁坤已锁定到目标");
            }
        }
    }
    public void 更新人机状态()
    {
        // Being hit overrides everything with 挨打, which Move treats as stop.
        if (绑定角色.受击状态 == "无")
        {
            if (攻击状态 == true && 位置状态 == true)
            {
                人机状态 = "攻击";
            }
            else if (攻击状态 == true && 位置状态 == false)
            {
                人机状态 = "追击";
            }
            else if (攻击状态 == false)
            {
                if (人机难度 == E_人机难度.困难)
                {
                    // On 困难, a character that is in position while a 通灵 effect is near and the
                    // target is mid-attack still attacks instead of repositioning.
                    if (位置状态 == true && 是否躲避通灵 == true && 锁定目标.攻击状态 != "无")
                    {
                        人机状态 = "攻击";
                        return;
                    }
                    else
                    {
                        人机状态 = "走位";
                    }
                }
                else
                {
                    人机状态 = "走位";
                }
            }
        }
        else if (绑定角色.受击状态 != "无")
        {
            人机状态 = "挨打";
        }
        return;
    }

    private void 更新攻击状态()
    {
        if (人机难度 == E_人机难度.简单)
        {
            // On 简单, a target being hit is always pressed; otherwise it attacks only while a skill
            // is ready.
            if (锁定目标.受击状态 == "无")
            {
                if (绑定角色.二技能冷却计时 <= 0 || 绑定角色.一技能冷却计时 <= 0)
                {
                    攻击状态 = true;
                }
                else
                {
                    攻击状态 = false;
                }
            }
            else
            {
                攻击状态 = true;
            }
            return;
        }

        if (人机难度 == E_人机难度.一般)
        {
            // 一般 only ever sets the flag true, when the target is not being hit; it is never reset
            // to false here.
            if (锁定目标.受击状态 == "无")
            {
                攻击状态 = true;
            }
            return;
        }

        if (人机难度 == E_人机难度.困难)
        {
            // Called first so the dodge flag below reflects this frame's effects.
            通灵检测();
            // && binds tighter than ||: retreat when the target is invincible, or has 霸体 3 while
            // ours is below 3, or a 通灵 must be dodged, unless we are invincible ourselves.
            if (锁定目标.是否无敌 == true || 锁定目标.霸体等级 >= 3 && 绑定角色.霸体等级 < 3 || 是否躲避通灵)
            {
                if (绑定角色.是否无敌 == false)
                {
                    攻击状态 = false;
                    return;
                }
            }

            // Attack when our 霸体 matches or beats the target's, or when we are invincible and the
            // target is not using 奥义.
            if (绑定角色.霸体等级 >= 锁定目标.霸体等级 || (绑定角色.是否无敌 == true && 锁定目标.攻击状态 != "奥义"))
            {
                攻击状态 = true;
                return;
            }
            if (锁定目标.受击状态 == "无")
            {
                // Otherwise, against a target not being hit, any ready skill, 秘卷 or 通灵 is reason
                // to attack; a target being hit is always pressed.
                if (绑定角色.二技能冷却计时 <= 0 || 绑定角色.一技能冷却计时 <= 0 || 绑定角色.秘卷冷却计时 <= 0 || 绑定角色.通灵冷却计时 <= 0)
                {
                    攻击状态 = true;
                }
                else
                {
                    攻击状态 = false;
                }
            }
            else
            {
                攻击状态 = true;
            }
        }


    }

    private void 更新位置状态()
    {
        if (锁定目标 != null)
        {
            // Example with ranges 4.5 and 1: dx 6, dy 0.5 gives 位置状态 false, 水平追击 true, 竖直追击 false.
            if (Mathf.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 水平追击范围 && Mathf.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 竖直追击范围)
            {
                位置状态 = true;
            }
            else
            {
                位置状态 = false;

                if (Mathf.Abs(绑定角色.底座位置.position.x - 锁定目标.底座位置.position.x) <= 水平追击范围)
                {
                    水平追击 = false;
                }
                else
                {
                    水平追击 = true;
                }
                if (Mathf.Abs(绑定角色.底座位置.position.y - 锁定目标.底座位置.position.y) <= 竖直追击范围)
                {
                    竖直追击 = false;
                }
                else
                {
                    竖直追击 = true;
                }
            }
        }
    }

    public bool 通灵检测()  // 通灵躲避，筛查指定范围内的通灵特效
    {
        通灵特效脚本[] 特效表 = FindObjectsOfType<通灵特效脚本>();
        // The first opposing effect within 20 x and 3 y units wins; later ones are not examined.
        for (int i = 0; i < 特效表.Count(); i++)
        {
            if (特效表[i].归属 != 绑定角色.角色归属)
            {
                if (Math.Abs(特效表[i].特效底座.transform.position.x - 底座位置.position.x) <= 20 && Math.Abs(特效表[i].特效底座.transform.position.y - 底座位置.position.y) <= 3)
                {
                    通灵远离位置 = (Vector2)特效表[i].特效底座.transform.position;
                    是否躲避通灵 = true;
                    return true;
                }
            }
        }
        // No effect in range clears the dodge, so 走位 falls back to fleeing the target alone.
        是否躲避通灵 = false;
        return false;
    }

    IEnumerator 简单人机发呆携程(float time)
    {
        // Attacking continues for this long; the daze set afterwards is counted down by Move.
        yield return new WaitForSeconds(time);
        简单人机发呆计时 = UnityEngine.Random.Range(2f, 5f);
    }
}

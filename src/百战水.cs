/*
 * A playable fighter built on Character that turns button input into animator states and then acts
 * on the clip's animation events. The input methods choose a state from 攻击状态, 受击状态, the combo
 * window 一技能2段可接计时 and the tier of 强化能量, then call 攻击转阶段. A动画事件 then fires per frame number to
 * spawn hit boxes, effects, teleports and camera moves for whichever clip is playing. Update runs
 * each frame to drain timers, refill the shared 二技能点 pool, keep icons, the parry collider and the
 * global time stop in step, and drop the marked target 飞雷神 once its timer runs out. Hit and grab
 * callbacks feed back into that state through 飞标 or by building a rebound wall.
 */
using System.Collections.Generic;
using UnityEngine;

public class 百战水 : Character {
    /// <summary>
    /// cd1 is handed to 技能冷却 by every 一技能 branch. cd2 is the price of one charge of 二技能点: the pool
    /// starts at 2 × cd2, refills at one unit per second and is capped at 3 × cd2.
    /// </summary>
    public float cd1;
    public float cd2;
    /// <summary>
    /// Gate for the cancel branches at the top of 使用普攻 and 使用一技能. While false, those presses fall
    /// through to the normal chains.
    /// </summary>
    public bool 一技能打断;
    public Material 描边材质;
    public Material 默认材质;
    /// <summary>
    /// Current marked target. 飞标 sets it, and Update clears it when 飞雷神时间 reaches zero. The
    /// teleports in 一技能2段, 一技能9段 and 一技能11段 read its 底座位置.
    /// </summary>
    public Character 飞雷神;
    /// <summary>
    /// Placed markers in order. 生成苦无 creates at most two and afterwards moves index 0 and rotates
    /// it to the back. Each 二技能 teleport and 使用子技能二 (which needs at least one) read this list.
    /// </summary>
    public List<GameObject> 苦无;
    /// <summary>
    /// Set to 0 by 使用二技能 and to 1 by 使用子技能二. When no horizontal input was captured, only 1 lets
    /// 二技能2段/二技能3段 warp to the farthest marker.
    /// </summary>
    public int 飞雷神类型;
    [HideInInspector]
    public float 超级无敌防反;
    [HideInInspector]
    public float 防反间隔;
    [HideInInspector]
    public int 防反次数;
    [HideInInspector]
    public float 飞雷神时间;
    [HideInInspector]
    public float 二技能点;
    [HideInInspector]
    public float 二技能y1;
    [HideInInspector]
    public float 二技能y2;
    [HideInInspector]
    public float 二技能x1;
    [HideInInspector]
    public float 二技能x2;
    [HideInInspector]
    public float 强化能量;
    [HideInInspector]
    public float 全局时停1;
    [HideInInspector]
    public float 普攻长按;
    [HideInInspector]
    public float 一技能长按;
    [HideInInspector]
    public float 普攻长按1;
    [HideInInspector]
    public float 一技能长按1;
    private AudioSource 声音;
    /// <summary>
    /// The effect object spawned on frame 0 of 一技能5段. 飞雷神中断 reads its 特效底座 and releases it, so that
    /// cancel depends on this frame having fired.
    /// </summary>
    private GameObject 超级无敌飞雷神;
    private 纯特效脚本 滤镜;
    /// <summary>
    /// Countdown for the camera filter 滤镜. When it reaches zero, Update closes any filter still
    /// open.
    /// </summary>
    private float 滤镜时间;
    private float 防反cd;
    /// <summary>
    /// Fetched once in Start from the parent's child at index 2. The 防反2 frames and 使用秘卷 take the
    /// 百战水导雷 component from that same child.
    /// </summary>
    private BoxCollider2D 防反碰撞体;
    /// <summary>
    /// On-screen marker that follows 飞雷神. When there is no target it is parked at (0, -100).
    /// </summary>
    private Transform 标记;
    /// <summary>
    /// One-shot flag, so the 秘卷 icon swap in Update happens only once.
    /// </summary>
    private bool 专属秘卷图标替换;

    // Start is called before the first frame update    
    protected override void Start() {
        base.Start();

        // Both sub-skills start enabled because 二技能点 is set to 2 × cd2 below, which is already at
        // least one charge.
        显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[7]);
        显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[8]);
        防反碰撞体 = transform.parent.GetChild(2).GetComponent<BoxCollider2D>();

        // The marker from 技能预制体[1] is created once here and only moved afterwards, never
        // recreated.
        GameObject 对象 = Instantiate(技能预制体[1]);
        标记 = 对象.transform;
        声音 = GetComponent<AudioSource>();
        标记.position = new Vector2(0, -100);
        // Start with two of the three possible charges. For example, with cd2 = 4 the pool begins
        // at 8 and caps at 12.
        二技能点 = cd2 * 2f;

        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[6], 技能图标[9]);
    }

    //Update is called once per frame
    protected override void Update() {
        base.Update();
        // Swaps in the exclusive 秘卷 icon the first time a frame sees 绑定秘卷 == "反", then sets the
        // flag so it never repeats.
        if (专属秘卷图标替换 == false && 绑定秘卷 == "反") {
            显示UI脚本.Instance.秘卷通灵图标更新(角色归属, 技能图标[10], null);
            专属秘卷图标替换 = true;
        }
        //蓄力检定
        if (是否时停 == false) {
            // Hold detection. 使用一技能 adds deltaTime to 一技能长按 on each call while it is positive, and
            // this block copies the value into 一技能长按1. When a frame finds the two equal, no press
            // extended the hold, so both reset to 0. Trace: a follow-up sets 0.1, this block
            // copies 0.1, a held press raises it to 0.116 so it differs and is copied, and after
            // release it stays 0.116, matches, and drops to 0. The block is skipped during time
            // stop, so a hold survives a stop.
            if (一技能长按1 != 一技能长按) {
                一技能长按1 = 一技能长按;
            } else if (一技能长按 != 0) {
                一技能长按 = 0;
                一技能长按1 = 0;
            }

            // Same hold scheme for 普攻长按, which 使用普攻 extends while it is positive.
            if (普攻长按1 != 普攻长按) {
                普攻长按1 = 普攻长按;
            } else if (普攻长按 != 0) {
                普攻长按 = 0;
                普攻长按1 = 0;
            }
        }

        if (超级无敌防反 > 0) {
            角色贴图.material = 描边材质;
        } else {
            角色贴图.material = 默认材质;
        }

        // The parry hit area is live during the super parry and also while the attack state is
        // 防反1, which 使用秘卷 enters.
        if (超级无敌防反 > 0 || 攻击状态 == "防反1") {
            防反碰撞体.enabled = true;
        } else {
            防反碰撞体.enabled = false;
        }

        // 全局时停1 is raised by 时停a and cleared by 解除时停. Time.timeScale is written only when the
        // battle UI is not paused, so the pause keeps its own time scale. This block rewrites the
        // time scale every frame, so another script setting it would be overridden here.
        if (全局时停1 > 0) {
            if (战斗UI管理脚本.Instance.是否暂停 == false) {
                Time.timeScale = 0;
            }


            //动画播放模式
            if (Application.isFocused == true) {
                // UnscaledTime lets this character keep animating while timeScale is 0. Without
                // window focus it falls back to Normal and freezes with everything else.
                角色动画.updateMode = AnimatorUpdateMode.UnscaledTime;
            } else {
                角色动画.updateMode = AnimatorUpdateMode.Normal;
            }
        } else {
            if (战斗UI管理脚本.Instance.是否暂停 == false) {
                Time.timeScale = 1;
            }
            角色动画.updateMode = AnimatorUpdateMode.Normal;

        }


        //子技能冷却检定
        二技能点 = Mathf.Min(cd2 * 3, 二技能点 + Time.deltaTime);
        // The UI is called only when the pool crosses the cd2 threshold, tracked through 二技能禁用,
        // not on every frame.
        if (二技能点 >= cd2 && 二技能禁用 == true) {
            二技能禁用 = false;
            显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[7]);
            显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[8]);
        } else if (二技能点 < cd2 && 二技能禁用 == false) {
            二技能禁用 = true;
            显示UI脚本.Instance.子技能关闭(角色控制方);
        }

        //技能图标更新
        int 当前图标 = 0;
        if (强化能量 > 2) {
            当前图标 = 2;
        } else if (强化能量 > 0) {
            当前图标 = 1;
        } else {
            当前图标 = 0;
        }

        if (一技能2段可接计时 > 0) {
            当前图标 += 3;
        }
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[当前图标], 技能图标[6], 技能图标[9]);


        //飞雷神
        if (飞雷神时间 > 0) {
            飞雷神时间 -= Time.deltaTime;
        } else {
            飞雷神时间 = 0;
            飞雷神 = null;
        }
        // Unity's object bool test also fails for a destroyed target, so the marker parks
        // off-screen in that case too.
        if (飞雷神) {
            标记.position = 飞雷神.transform.position;
        } else {
            标记.position = new Vector2(0, -100);
        }

        // The 一技能 bar divides by 5 because every opener sets the window to 5 seconds. The 二技能 bar
        // is the pool as a fraction of three charges: 8 / 4 / 3 ≈ 0.67.
        一技能黄条值 = 一技能2段可接计时 / 5f;
        二技能黄条值 = 二技能点 / cd2 / 3f;
        if (是否时停 == false) {
            超级无敌防反 = Mathf.Max(0, 超级无敌防反 - Time.deltaTime);
        }
        // 防反cd and 防反间隔 keep draining even during time stop, unlike 超级无敌防反 above.
        防反cd = Mathf.Max(0, 防反cd - Time.deltaTime);
        防反间隔 = Mathf.Max(0, 防反间隔 - Time.deltaTime);

        if (二技能y1 > 0) {
            二技能y1 -= Time.deltaTime;
        } else {
            二技能y1 = 0;
        }

        // While the window is open, the first stick movement past 0.2 vertically is stored and the
        // window closes, so later input cannot change the choice. 二技能1段 frame 0 reads it.
        if (二技能y1 > 0 && Mathf.Abs(底座控制.输入方向.y) > 0.2f) {
            二技能y2 = 底座控制.输入方向.y;
            二技能y1 = 0;
        }

        if (二技能x1 > 0) {
            二技能x1 -= Time.deltaTime;
        } else {
            二技能x1 = 0;
        }

        // Same capture for the horizontal axis. Frames 0 of 二技能2段 and 二技能3段 read 二技能x2, and those
        // frames zero it again.
        if (二技能x1 > 0 && Mathf.Abs(底座控制.输入方向.x) > 0.2f) {
            二技能x2 = 底座控制.输入方向.x;
            二技能x1 = 0;
        }

        // Energy shown as a percentage: 4 maps to 100 and 2 maps to 50.
        当前能量 = 强化能量 / 4 * 100f;
        // Closes the filter once its timer expires, even if the clip's own closing frame was never
        // reached.
        if (滤镜时间 > 0) {
            滤镜时间 -= Time.deltaTime;
        } else {
            滤镜时间 = 0;
            if (滤镜) {
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            }
        }
        if (强化能量 > 0) {
            显示UI脚本.Instance.状态UI更新();
        }
        // Energy drains one unit per second except in the listed skill and 防反3 states. Both
        // branches clamp to 4, so the +2 gains from 使用二技能 and 防反3 can never push it above 4.
        if (攻击状态 != "二技能2" && 攻击状态 != "一技能1" && 攻击状态 != "一技能2" &&
            攻击状态 != "一技能3" && 攻击状态 != "一技能4" && 攻击状态 != "一技能5" &&
            攻击状态 != "一技能6" && 攻击状态 != "一技能7" && 攻击状态 != "一技能8" &&
            攻击状态 != "一技能9" && 攻击状态 != "防反3") {
            强化能量 = System.Math.Min(4, Mathf.Max(0, 强化能量 - Time.deltaTime));
        } else {
            强化能量 = System.Math.Min(4, 强化能量);
        }

    }


    public override void 使用普攻() {
        // While a normal-attack hold is running, a press only lengthens it and starts nothing.
        if (普攻长按 > 0) {
            普攻长按 += Time.deltaTime;
            return;
        }


        // The cancel branches are checked before the combo chain and only when 一技能打断 is true. Each
        // one returns, so one press triggers at most one cancel.
        if (一技能打断 == true && 当前动画名 == "一技能5段") {
            飞雷神中断();
            return;
        }

        if (一技能打断 == true && 当前动画名 == "二技能1段") {
            攻击转阶段("普攻4段", "普攻4段", 0);
            return;
        }

        // Cancelling either parry pose starts a 0.1-second stop before the 防反取消 state.
        if (一技能打断 == true && (当前动画名 == "防反1" || 当前动画名 == "防反3")) {
            时停(0.1f);
            攻击转阶段("防反取消", "防反取消", 0);
            return;
        }

        // The chain opens with 普攻1段 from idle, or from any cancelable state that is not itself a
        // normal attack. After that it steps 1 → 2 → 3 → 4, each step needing 普攻可接. The flag is
        // cleared at once, so one window cannot be used twice. A press during 普攻4段 matches no
        // branch.
        if (受击状态 == "无" && ((攻击状态 == "无" && 特殊形态 == "暂无") || (普攻可接 == true &&
            攻击状态 != "普攻1段" && 攻击状态 != "普攻2段" && 攻击状态 != "普攻3段" && 攻击状态 != "普攻4段" && 攻击状态 != "普攻5段"))) {
            普攻可接 = false;
            攻击转阶段("普攻1段", "普攻1段", 0);
        } else if (攻击状态 == "普攻1段" && 普攻可接 == true) {
            普攻可接 = false;
            攻击转阶段("普攻2段", "普攻2段", 0);
        } else if (攻击状态 == "普攻2段" && 普攻可接 == true) {
            普攻可接 = false;
            攻击转阶段("普攻3段", "普攻3段", 0);
        } else if (攻击状态 == "普攻3段" && 普攻可接 == true) {
            普攻可接 = false;
            攻击转阶段("普攻4段", "普攻4段", 0);
        }
    }

    public override void 使用一技能() {
        // Unlike 使用普攻 there is no return here, so a held press can still fall through into the
        // branches below.
        if (一技能长按 > 0) {
            一技能长按 += Time.deltaTime;
        }


        // Cancels 一技能2段 into 一技能11 aimed at the marked target. Calling 飞标 again restarts the
        // mark's timer, and the follow-up window closes.
        if (一技能打断 == true && 当前动画名 == "一技能2段" && 飞雷神) {
            攻击转阶段("一技能11", "一技能11段", 0);
            飞标(飞雷神);
            一技能2段可接计时 = 0;
            return;
        }

        // Six branches. With the window open, a follow-up is chosen by tier: 0 → 一技能3, above 0 up
        // to 2 → 一技能9, above 2 → 一技能6. With the window closed and no cooldown, the opener is 一技能1,
        // 一技能4 or 一技能5 and the window opens for 5 seconds. Follow-ups skip the cooldown check and
        // set 一技能长按 = 0.1 to start hold detection. That hold is what frame 4 of 一技能3段 and frame 1
        // of 一技能9段 test.
        if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能2段可接计时 > 0 && 强化能量 == 0) {
            一技能长按 = 0.1f;
            一技能长按1 = 0;
            一技能2段可接计时 = 0;
            技能冷却("", cd1);
            攻击转阶段("一技能3", "一技能3段", 0);


        } else if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能2段可接计时 > 0 && 强化能量 > 0 && 强化能量 <= 2) {
            一技能长按 = 0.1f;
            一技能长按1 = 0;
            一技能2段可接计时 = 0;
            技能冷却("", cd1);
            攻击转阶段("一技能9", "一技能9段", 0);

        } else if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能2段可接计时 > 0 && 强化能量 > 2) {
            一技能长按 = 0.1f;
            一技能长按1 = 0;
            一技能2段可接计时 = 0;
            技能冷却("", cd1);
            攻击转阶段("一技能6", "一技能6段", 0);

        } else if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 == 0) {
            一技能长按 = 0;
            一技能长按1 = 0;
            落地();
            一技能2段可接计时 = 5;
            技能冷却("", cd1);
            // When cutting in from a cancelable state other than 普攻1段, 7 is passed as the third
            // argument instead of 0.
            if (一技能可接 == true && 当前动画名 != "普攻1段") {
                攻击转阶段("一技能1", "一技能1段", 7);
            } else {
                攻击转阶段("一技能1", "一技能1段", 0);
            }
        } else if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 > 0 && 强化能量 <= 2) {
            一技能长按 = 0;
            一技能长按1 = 0;
            一技能2段可接计时 = 5;
            技能冷却("", cd1);
            攻击转阶段("一技能4", "一技能4段", 0);
        } else if (受击状态 == "无" && (攻击状态 == "无" || 一技能可接 == true) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 > 2) {
            一技能长按 = 0;
            一技能长按1 = 0;
            一技能2段可接计时 = 5;
            技能冷却("", cd1);
            攻击转阶段("一技能5", "一技能5段", 0);
        }
    }

    public override void 使用二技能() {
        // Spends one charge, opens the 0.2-second horizontal capture and adds 2 energy. 飞雷神类型 = 0
        // means 二技能2段 only teleports if a direction was caught. If the 一技能 window is open it is
        // restored to the full 5 seconds, which keeps the combo going.
        if (受击状态 == "无" && (攻击状态 == "无" || 二技能可接 == true) && 二技能点 >= cd2) {

            二技能命中 = false;
            二技能点 -= cd2;
            二技能x1 = 0.2f;
            二技能x2 = 0f;
            强化能量 += 2;
            飞雷神类型 = 0;
            定时无敌(0.5f);
            攻击转阶段("二技能2", "二技能2段", 0);
            if (一技能2段可接计时 > 0) {
                一技能2段可接计时 = 5f;
            }
        }
    }

    public override void 使用子技能一() {
        // Same charge check and cost as 使用二技能. It opens the vertical capture instead and grants no
        // energy.
        if (受击状态 == "无" && (攻击状态 == "无" || 二技能可接 == true) && 二技能点 >= cd2) {
            二技能命中 = false;
            二技能点 -= cd2;
            二技能y1 = 0.2f;
            二技能y2 = 0;
            攻击转阶段("二技能1", "二技能1段", 0);
        }
    }

    public override void 使用子技能二() {

        // Needs a full charge, no super parry already running, and at least one placed marker.
        // 防反次数 starts at 3 and 飞雷神类型 = 1 turns on the farthest-marker warp.
        if (受击状态 == "无" && 受击状态 == "无" && 二技能点 >= cd2 && 超级无敌防反 == 0 && 苦无.Count > 0) {
            定时无敌(1.5f);
            飞雷神类型 = 1;
            二技能点 -= cd2;
            超级无敌防反 = 1.5f;
            防反间隔 = 0;
            防反次数 = 3;
            防反cd = 0.1f;
        }
    }

    /// <summary>
    /// Marks p and starts its lifetime: 6 seconds when p's parent is named "虎皮(Clone)", otherwise
    /// 4. This method reads p.transform.parent, so p must have a parent.
    /// </summary>
    public void 飞标(Character p) {
        飞雷神 = p;

        if (p.transform.parent.name == "虎皮(Clone)") {
            飞雷神时间 = 6;
        } else {
            飞雷神时间 = 4;
        }
    }

    public void 闪光() {
        生成纯特效(技能预制体[2],
                               new Vector2(transform.position.x, transform.position.y),
                               new Vector2(transform.localScale.x, transform.localScale.y),
                               0,
                               "闪光",
                               "不跟随",
                 this, "顶特效层");
    }

    /// <summary>
    /// The position is clamped into the map bounds from 战斗通用事件 before use.
    /// </summary>
    public void 生成苦无(Vector3 t) {


        t.x = Mathf.Max(t.x, 战斗通用事件.Instance.地图x轴边缘[0]);
        t.x = Mathf.Min(t.x, 战斗通用事件.Instance.地图x轴边缘[1]);
        t.y = Mathf.Max(t.y, 战斗通用事件.Instance.地图y轴边缘[0]);
        t.y = Mathf.Min(t.y, 战斗通用事件.Instance.地图y轴边缘[1]);


        // The first two calls instantiate markers. From the third call on, the object at index 0
        // is moved to t and swapped to index 1. Trace: [A, B] → A moves → [B, A], so the next call
        // moves B, and the older marker is always the one reused.
        if (苦无.Count < 2) {
            GameObject 对象 = Instantiate(技能预制体[5], t, transform.rotation);
            Character EN = 追踪最近敌方();
            // A marker placed on the 己方 side plays 插标2 when the nearest enemy found shares this
            // character's parent name.
            if (角色归属 == "己方" && EN.transform.parent.name == transform.parent.name) {
                对象.GetComponent<Animator>().Play("插标2");
            }
            苦无.Add(对象);
        } else {
            苦无[0].transform.position = t;
            苦无[0].transform.eulerAngles = transform.eulerAngles;

            GameObject 苦无1 = 苦无[0];
            苦无[0] = 苦无[1];
            苦无[1] = 苦无1;

        }
    }

    public void 时停a() {
        全局时停1 = 1;
    }

    public void 解除时停() {
        全局时停1 = 0;
    }

    /// <summary>
    /// Returns a position to warp to, or this transform's position when no markers exist. Type 0
    /// gives the leftmost marker, and on a tie the later one wins because the test is &lt;=. Type 1
    /// gives the rightmost, and on a tie the earlier one is kept. Type 2 checks only markers after
    /// the first, starting from a best distance of 0, so with two markers it returns 苦无[1] unless
    /// that one sits exactly on this character.
    /// </summary>
    public Vector2 飞雷神选择(int type) {

        Vector2 A = transform.position;
        if (苦无.Count > 0) {
            A = 苦无[0].transform.position;
        }

        if (type == 0) {
            for (int a = 1; a < 苦无.Count; a++) {
                if (苦无[a].transform.position.x <= A.x) {
                    A = 苦无[a].transform.position;
                }
            }

        } else if (type == 1) {
            for (int a = 1; a < 苦无.Count; a++) {
                if (苦无[a].transform.position.x > A.x) {
                    A = 苦无[a].transform.position;
                }
            }
        } else if (type == 2) {
            float 最大值 = 0;
            for (int a = 1; a < 苦无.Count; a++) {
                float 距离 = Vector2.Distance(苦无[a].transform.position, transform.position);
                if (距离 > 最大值) {
                    A = 苦无[a].transform.position;
                    最大值 = 距离;
                }
            }
        }
        return A;
    }

    /// <summary>
    /// Called from 使用普攻 during 一技能5段. It stops the audio, switches to the cancel state, and spawns
    /// a 26 × 2.5 box centred 10.7 units ahead of the stored effect's base. It then returns that
    /// effect through 对象池销毁.
    /// </summary>
    public void 飞雷神中断() {
        声音.Stop();
        攻击转阶段("一技能5取消", "一技能5段取消", 0, false);

        百战水技能 脚本 = 超级无敌飞雷神.GetComponent<百战水技能>();
        GameObject 抓取框 = 生成攻击框(
          new Vector2(脚本.特效底座.transform.position.x + 10.7f * 攻击方向.x, 底座控制.transform.position.y),
           "跟随底座",
          new Vector2(26f, 2.5f),
          "",
          this,
          new float[] { 0, 11f },
          0.3f,
          40,
          1,
          "普攻",
          "击飞", 13f, "空中受击1",
          "击飞", 13f, "空中受击1",
          "击飞", 13f, "空中受击1",
          "", 0f, "受击动作",
          "" ,
          "水平击退", 0, 0, 0f, 0f,
          "暂无", 0f, 0f, 0f, 0f, 0f,
          "单次", 2, 0, "斩击", 3,
          "暂无", "暂无");
        脚本.对象池销毁();
    }

    public override void A动画事件(int 触发帧) {

        // Negative frame numbers are handled for every clip before the per-clip dispatch and
        // return immediately.
        if (触发帧 == -1) {
            生成苦无(transform.position);
            return;
        }
        if (触发帧 == -2) {
            生成纯特效(技能预制体[2],
                               new Vector2(transform.position.x, transform.position.y),
                               new Vector2(transform.localScale.x, transform.localScale.y),
                               (int)攻击方向.x,
                               "波1",
                               "不跟随",
                 this, "顶特效层");
            return;
        }
        if (触发帧 == -3) {
            生成纯特效(技能预制体[2],
                               new Vector2(transform.position.x, transform.position.y),
                               new Vector2(transform.localScale.x, transform.localScale.y),
                               (int)攻击方向.x,
                               "波2",
                               "不跟随",
                 this, "顶特效层");
            return;
        }

        if (当前动画名 == "出场") {

        } else if (当前动画名 == "一技能1段") {
            if (触发帧 == 0) {
                GameObject 特效 = 生成攻击特效(技能预制体[0],
                                 new Vector2(底座位置.position.x, 底座位置.position.y),
                                 new Vector2(1f, 1f),
                                (int)攻击方向.x,
                                "s一技能",
                                this, 角色归属, "暂无", 0);
                百战水技能 脚本 = 特效.GetComponent<百战水技能>();
                脚本.一技能命中 = false;
                特效.GetComponent<攻击特效脚本>().水平移动(100, 90);
            }
        } else if (当前动画名 == "一技能2段") {
            if (触发帧 == 0) {

                // Turns around, then lands at the target's x − 3 × new facing. Trace: facing 1
                // flips to −1, so the position becomes target.x + 3, on the far side of the target
                // and facing back at it. This reads 飞雷神, so a target must still be marked.
                if (攻击方向.x == -1) {
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                } else if (攻击方向.x == 1) {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }

                底座位置.position = new Vector3(飞雷神.底座位置.position.x - 3f * 攻击方向.x,
                                                       飞雷神.底座位置.position.y, 0);
                return;
            }
            if (触发帧 == 1) {
                // The last argument "飞雷神" is the callback tag that 命中回调 matches, so a hit here
                // re-marks the struck character.
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + -0.56f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(15f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 12 },
                    0.15f,
                    500,
                    1,
                    "一技能",
                   "击飞", 15, "空中受击2",
                    "击飞", 15, "空中受击2",
                    "击飞", 15, "空中受击2",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 1, 30f, 15f,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 3, 0, "斩击", 3,
                  "闪白", "飞雷神");
            }
        } else if (当前动画名 == "一技能3段") {
            if (触发帧 == 0) {
                生成攻击特效(技能预制体[4],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "百战水螺旋丸爆炸",
                               this, 角色归属, "暂无", 0);
            } else if (触发帧 is 1) {
                // This box does no damage and only pulls targets 7 units toward the facing side.
                // The box on the next frame then deals the hit.
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + -1f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(8f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    0,
                    0,
                    "",
                    "纯吸附", 0, "",
                    "纯吸附", 0, "", "纯吸附",
                    0, "", "", 0,
                    "", "",
                    "", 0, 0, 0f, 0f, "水平吸附",
                    7f * 攻击方向.x, 0.3f, 80f,
                    0f, 0f,
                    "", 1, 0, "", 3,
                    "", "");

            } else if (触发帧 is 2) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 3.08f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(13f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    80,
                    1,
                    "一技能",
                   "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "单次", 1, 1, "打击", 1,
                  "暂无", "暂无");
            } else if (触发帧 is 4) {
                // If the button has been held since the follow-up began and a mark exists, the
                // clip jumps to 一技能11 and renews the mark.
                if (一技能长按 > 0 && 飞雷神) {
                    攻击转阶段("一技能11", "一技能11段", 0);
                    飞标(飞雷神);
                    声音.Stop();
                }
            } else if (触发帧 is 5) {
                声音.PlayOneShot(角色音频[7]);
            }
        } else if (当前动画名 == "一技能4段") {
            if (触发帧 == 0) {
                生成攻击特效(技能预制体[0],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "s一技能2",
                               this, 角色归属, "暂无", 0);
            } else if (触发帧 is 1) {
                // Both 一技能4段 boxes carry the 飞雷神 tag, so either hit marks the target.
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + -1.6f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(12f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 9 },
                    0.15f,
                    80,
                    1,
                    "一技能",
                   "浮空", 2.5f, "空中受击1",
                    "浮空", 2.5f, "空中受击1",
                    "浮空", 2.5f, "空中受击1",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "水平吸附",
                       3f * 攻击方向.x, 0.3f, 70f,
                       0f, 0f,
                  "单次", 2, 0, "打击", 1,
                  "暂无", "飞雷神");
            } else if (触发帧 is 2) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + -1.6f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(12f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 9 },
                    0.15f,
                    80,
                    1,
                    "一技能",
                   "击飞", 17, "空中受击2",
                    "击飞", 17, "空中受击2",
                    "击飞", 17, "空中受击2",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "水平吸附",
                       3f * 攻击方向.x, 0.3f, 70f,
                       0f, 0f,
                  "单次", 2, 0, "打击", 1,
                  "暂无", "飞雷神");
            }
        } else if (当前动画名 == "一技能5段") {
            if (触发帧 == 0) {
                超级无敌飞雷神 = 生成攻击特效(技能预制体[0],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "s一技能3",
                               this, 角色归属, "暂无", 0);
            } else if (触发帧 is 1) {
                // Moves 14 units forward and then turns around, so the grab on the next frame
                // faces back over the path just covered.
                底座位置.position += new Vector3(14f * 攻击方向.x, 0f, 0f);
                if (攻击方向.x == -1) {
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                } else if (攻击方向.x == 1) {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            } else if (触发帧 is 2) {
                // The 水门抓取a tag sends caught targets to 抓取回调, which marks them and switches to
                // 一技能10 while 一技能5段 is still playing.
                GameObject 抓取框 = 生成抓取框(
                    new Vector2(底座控制.transform.position.x + -2.62f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(15f, 2.5f),
                    "",
                    this,
                    new float[] { 0, 7 },
                    0.25f,
                    200,
                    2,
                    "一技能",
                    true,
                    "水门抓", "固定抓取", 0.3f, "抓取受击2",
                  1.5f,
                  "水门抓",
                       攻击方向.x * 5f, "暂无",
                       0, 0, 0f, 0f,
                       0f, 0f,
                  "单次", 2, 2, "打击", 1,
                  "暂无", "暂无", "水门抓取a");
                return;
            } else if (触发帧 is 3) {
                // Any filter already open is closed before a new one is made, so only one is
                // tracked. The 10-second timer lets Update close it if frame 4 never fires.
                if (滤镜) {
                    滤镜.特效转阶段("", 0);
                }
                滤镜 = 生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜1",
                              "跟随相机",
                this, "奥义层").GetComponent<纯特效脚本>();
                滤镜时间 = 10f;
            } else if (触发帧 is 4) {
                // This closing frame assumes frame 3 created the filter.
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            } else if (触发帧 is 5) {
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 10 * 攻击方向.x, Camera.main.transform.position.y), 20f, 3.9f, 1f, 18);
            } else if (触发帧 is 6) {
                战斗通用事件.Instance.镜头恢复();
            } else if (触发帧 is 7) {
                // The combo window closes here, so after 一技能5段 the next 一技能 press starts a fresh
                // opener.
                时停(0.1f, 0.6f);
                一技能2段可接计时 = 0;

            } else if (触发帧 is 8) {
                起跳(2.5f, 15, 3f);
            } else if (触发帧 is 9) {
                声音.PlayOneShot(角色音频[18]);
            } else if (触发帧 is 10) {
                声音.PlayOneShot(角色音频[19]);
            } else if (触发帧 is 11) {
                声音.Stop();
            }
        } else if (当前动画名 == "一技能5段取消") {
            if (触发帧 == 0) {
                // Holding toward the facing side or holding nothing carries 17 units forward.
                // Holding the other way moves only 4.
                if (底座控制.输入方向.x == 攻击方向.x || 底座控制.输入方向.x == 0) {
                    底座位置.position += new Vector3(攻击方向.x * 17f, 0);
                    return;
                } else {
                    底座位置.position += new Vector3(攻击方向.x * 4f, 0);
                }

            } else if (触发帧 is 1) {
                消失解除();
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x, Camera.main.transform.position.y), 20f, 0.4f, 1f, 20);
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            }
        } else if (当前动画名 == "一技能6段") {
            if (触发帧 == 0) {
                GameObject 对象 = 生成攻击特效(技能预制体[6],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "s一技能7",
                               this, 角色归属, "暂无", 0);
                百战水技能 脚本 = 对象.GetComponent<百战水技能>();
            }
        } else if (当前动画名 == "一技能7段") {
            if (触发帧 == 0) {
                // Same filter setup as 一技能5段, but with a 6-second timer.
                if (滤镜) {
                    滤镜.特效转阶段("", 0);
                }
                滤镜 = 生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜1",
                              "跟随相机",
                this, "奥义层").GetComponent<纯特效脚本>();
                滤镜时间 = 6f;
            } else if (触发帧 is 1) {
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            } else if (触发帧 is 2) {
                起跳(5f, 10, 10f);
            } else if (触发帧 is 3) {
                起跳(7f, -10, 10f);
            } else if (触发帧 is 4) {
                生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜3",
                              "跟随相机",
                this, "滤镜层");
            }
        } else if (当前动画名 == "一技能8段") {
            if (触发帧 == 0) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座位置.position.x + 攻击方向.x * 7.61f, 底座位置.position.y),
                   "不跟随",
                    new Vector2(20, 3),
                    "一技能",
                    this,
                    new float[] { 0, 10 },
                    0.5f,
                    50,
                    1,
                    "一技能",
                   "击飞", 5, "空中受击1",
                    "击飞", 5, "空中受击1",
                    "击飞", 5, "空中受击1",
                    "", 5, "空中受击1",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 2, 1,
                       "打击", 1, "暂无", "无");
            } else if (触发帧 is 1) {
                if (滤镜) {
                    滤镜.特效转阶段("", 0);
                }
                滤镜 = 生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x,
                                          Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜1",
                              "跟随相机",
                this, "奥义层").GetComponent<纯特效脚本>();
                滤镜时间 = 6f;
            } else if (触发帧 is 2) {
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            } else if (触发帧 is 3) {
                生成攻击特效(技能预制体[4],
                                new Vector2(底座位置.position.x + 攻击方向.x * 5f, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "螺旋丸爆炸2",
                               this, 角色归属, "暂无", 0).GetComponent<攻击特效脚本>().水平移动(90f, 70f);
            } else if (触发帧 is 4) {
                生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜3",
                              "跟随相机",
                this, "滤镜层");
            }
        } else if (当前动画名 == "一技能9段") {
            if (触发帧 == 0) {
                // The 四面瞬移 call and flip come first. Frame 1 then either follows the mark or makes
                // a second short dash.
                四面瞬移(3.3f, 3.3f, 1.8f);
                角色翻转();

            } else if (触发帧 is 1) {
                // With the hold kept and a target marked, it faces the same way as the target and
                // lands 6 units behind it, measured by that shared facing.
                if (一技能长按 > 0 && 飞雷神) {
                    if (飞雷神.攻击方向.x == 1) {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0, 0, 0, 0);
                    } else if (飞雷神.攻击方向.x == -1) {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0, 180, 0, 0);
                    }

                    底座位置.position = new Vector3(飞雷神.底座位置.position.x - 6f * 攻击方向.x,
                                                               飞雷神.底座位置.position.y, 0);
                } else {
                    水平瞬移(3.3f);
                    角色翻转();
                }
            } else if (触发帧 is 2) {
                生成攻击特效(技能预制体[4],
                                    new Vector2(底座位置.position.x, 底座位置.position.y),
                                    new Vector2(1f, 1f),
                                    (int)攻击方向.x,
                                   "螺旋丸爆炸3",
                                   this, 角色归属, "暂无", 0);
            } else if (触发帧 is 3) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(10f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    0,
                    0,
                    "",
                    "纯吸附", 0, "",
                    "纯吸附", 0, "", "纯吸附",
                    0, "", "", 0,
                    "", "",
                    "", 0, 0, 0f, 0f, "水平吸附",
                    7f * 攻击方向.x, 0.3f, 70f,
                    0f, 0f,
                    "", 1, 0, "", 3,
                    "", "");

            } else if (触发帧 is 4) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 3.08f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(13f, 2.2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    80,
                    1,
                    "一技能",
                   "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "单次", 2, 1, "打击", 1,
                  "暂无", "暂无");
            } else if (触发帧 is 5) {
                生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜3",
                              "跟随相机",
                this, "滤镜层");
            }
        } else if (当前动画名 == "一技能10段") {
            if (触发帧 == 0) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 1.57f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(10f, 2.5f),
                    "",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    70, 1,
                    "一技能",
                   "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "浮空", 3, "空中受击1",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "上下", 2, 10, "斩击", 3,
                  "暂无", "暂无");
            } else if (触发帧 is 1) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(15f, 2.2f),
                    "",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    70,
                    1,
                    "一技能",
                   "击飞", 19, "空中受击2",
                    "击飞", 19, "空中受击2",
                    "击飞", 19, "空中受击2",
                    "击飞", 19, "空中受击2",
                    "水门抓",
                    "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "单次", 3, 10, "斩击", 3,
                  "暂无", "暂无");
            } else if (触发帧 is 2) {
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            } else if (触发帧 is 3) {
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x, Camera.main.transform.position.y), 9f, 3.9f, 0.75f, 3);
            } else if (触发帧 is 4) {
                战斗通用事件.Instance.镜头恢复();
            }
        } else if (当前动画名 == "一技能11段") {
            if (触发帧 == 0) {
                // Jumps straight onto the target's base. This needs 飞雷神 to still be set; 飞标
                // renewed it on entry for 4 or 6 seconds.
                底座位置.position = 飞雷神.底座位置.position;

            } else if (触发帧 is 1) {
                生成攻击特效(技能预制体[4],
                                    new Vector2(底座位置.position.x, 底座位置.position.y),
                                    new Vector2(1f, 1f),
                                    (int)攻击方向.x,
                                    "螺旋丸爆炸4",
                                    this, 角色归属, "暂无", 0);
            } else if (触发帧 is 2) {
                生成纯特效(技能预制体[7],
                               new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),
                               new Vector2(1f, 1f),
                              (int)攻击方向.x,
                              "百战水滤镜3",
                              "跟随相机",
                this, "滤镜层");

            } else if (触发帧 is 3) {
                起跳(3, 11, 3f);
            } else if (触发帧 is 4) {
                起跳(7, -23, 3f);
            } else if (触发帧 is 5) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(15f, 2.5f),
                    "",
                    this,
                    new float[] { 0, 11 },
                    0.5f,
                    100,
                    1,
                    "一技能",
                   "击飞", 12, "空中受击1",
                    "击飞", 12, "空中受击1",
                    "击飞", 12, "空中受击1",
                    "", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "单次", 3, 5, "打击", 1,
                  "暂无", "暂无");
            } else if (触发帧 is 6) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(15f, 2.5f),
                    "",
                    this,
                    new float[] { 0, 11 },
                    0.15f,
                    100,
                    1,
                    "一技能",
                   "浮空", 3.5f, "空中受击1",
                    "浮空", 3.5f, "空中受击1",
                    "浮空", 3.5f, "空中受击1",
                    "", 0, "受击动作",
                    "",
                  "水平击退", 0, 0, 0f, 0f,
                  "暂无", 0f, 0f, 0, 0f, 0f,
                  "单次", 2, 5, "打击", 1,
                  "暂无", "暂无");
            } else if (触发帧 is 7) {
                起跳(7, -17, 3f);
            } else if (触发帧 is 8) {
                起跳(5, 11, 3f);
            } else if (触发帧 is 9) {
                滞空(3);
            }
        } else if (当前动画名 == "二技能1段") {
            if (触发帧 == 0) {
                // The marker text is chosen from the vertical direction caught during 使用子技能一: up
                // gives 标2, down gives 标3, none gives 标1.
                string 标记文本 = "百战水标1";
                if (二技能y2 > 0) {
                    标记文本 = "百战水标2";
                } else if (二技能y2 < 0) {
                    标记文本 = "百战水标3";
                }

                GameObject 对象 = 生成攻击特效(技能预制体[0],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               标记文本,
                               this, 角色归属, "暂无", 0);
            }
            if (触发帧 == 1) {
                生成纯特效(技能预制体[2],
                               new Vector2(底座位置.position.x, 底座位置.position.y),
                               new Vector2(transform.localScale.x, transform.localScale.y),
                               (int)攻击方向.x,
                               "波3",
                               "不跟随",
                 this, "顶特效层");
            }
            if (触发帧 == 2) {
                起跳(1.5f, 8, 2f);
            } else if (触发帧 is 3) {
                起跳(3, -10, 2f);
            }
        } else if (当前动画名 == "二技能2段") {
            if (触发帧 == 0) {
                // Caught right → warp to the rightmost marker facing right, and caught left → the
                // leftmost facing left. Trace: markers at x = −5 and 8 with right held give x = 8
                // facing right. With nothing caught, only 飞雷神类型 1 warps, to the farthest marker
                // and facing toward it. With no markers the target equals the current position.
                if (二技能x2 > 0) {
                    底座位置.position = 飞雷神选择(1);
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                } else if (二技能x2 < 0) {
                    底座位置.position = 飞雷神选择(0);
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                } else {
                    if (飞雷神类型 == 1 && 二技能x2 == 0) {
                        Vector2 新坐标 = 飞雷神选择(2);
                        if (新坐标.x < 底座位置.position.x) {
                            攻击方向.x = -1;
                            角色位置.rotation = new Quaternion(0, 180, 0, 0);
                        } else {
                            攻击方向.x = 1;
                            角色位置.rotation = new Quaternion(0, 0, 0, 0);
                        }
                        底座位置.position = 新坐标;
                    }
                }
                // Clears the captured direction so a later 二技能 does not reuse it.
                二技能x2 = 0;
            }


            if (触发帧 == 1) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0.88f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(9f, 2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 9 },
                    0.15f,
                    500,
                    1,
                    "二技能",
                   "击飞", 16, "空中受击2",
                    "击飞", 16, "空中受击2",
                    "击飞", 16, "空中受击2",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 1, 30f, 15,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 3, 2, "打击", 1,
                  "", "暂无");
            } else if (触发帧 is 2) {
                播放音效(12, 13, 1f);
            }
        } else if (当前动画名 == "二技能3段") {
            if (触发帧 == 0) {
                // Same warp choice as frame 0 of 二技能2段.
                if (二技能x2 > 0) {
                    底座位置.position = 飞雷神选择(1);
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                } else if (二技能x2 < 0) {
                    底座位置.position = 飞雷神选择(0);
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                } else {
                    if (飞雷神类型 == 1 && 二技能x2 == 0) {
                        Vector2 新坐标 = 飞雷神选择(2);
                        if (新坐标.x < 底座位置.position.x) {
                            攻击方向.x = -1;
                            角色位置.rotation = new Quaternion(0, 180, 0, 0);
                        } else {
                            攻击方向.x = 1;
                            角色位置.rotation = new Quaternion(0, 0, 0, 0);
                        }
                        底座位置.position = 新坐标;
                    }
                }
                二技能x2 = 0;
            }
        } else if (当前动画名 == "防反2") {
            if (触发帧 == 0) {
                // Uses the same child at index 2 that Start took the parry collider from.
                transform.parent.GetChild(2).GetComponent<百战水导雷>().导雷1();
            } else if (触发帧 is 1) {
                transform.parent.GetChild(2).GetComponent<百战水导雷>().导雷2();
            } else if (触发帧 is 2) {
                Camera.main.GetComponent<RadialBlur>().黑白化(0.5f);
            } else if (触发帧 is 3) {
                Camera.main.GetComponent<RadialBlur>().黑白化(0.01f);
            }
        } else if (当前动画名 == "防反3") {
            if (触发帧 == 0) {
                // If an enemy is found, this takes that enemy's facing and lands 3 units behind
                // it. With no enemy the frame does nothing.
                Character 追踪敌人 = 追踪最近敌方();
                if (追踪敌人 != null) {
                    if (追踪敌人.攻击方向.x == 1) {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0, 0, 0, 0);
                    } else if (追踪敌人.攻击方向.x == -1) {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0, 180, 0, 0);
                    }

                    底座位置.position = new Vector3(追踪敌人.底座位置.position.x - 3f * 攻击方向.x,
                                                               追踪敌人.底座位置.position.y, 0);
                    return;
                }
            } else if (触发帧 is 1) {
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0.88f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(9f, 2f),
                    "二技能1段",
                    this,
                    new float[] { 0, 9 },
                    0.15f,
                    300,
                    1,
                    "秘卷",
                   "击飞", 16, "空中受击2",
                    "击飞", 16, "空中受击2",
                    "击飞", 16, "空中受击2",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 1, 30f, 15,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 3, 0, "打击", 1,
                  "", "暂无");
            } else if (触发帧 is 2) {
                播放音效(12, 13, 1f);
            } else if (触发帧 is 3) {
                // Grants 2 energy, which Update clamps to 4 and does not drain while 防反3 plays.
                强化能量 += 2f;
            } else if (触发帧 is 4) {
                Camera.main.GetComponent<RadialBlur>().黑白化(0.5f);
            }
        } else if (当前动画名 == "防反取消") {
            if (触发帧 == 0) {
                四面瞬移(0, 6f, 1.5f);
            }
        } else if (当前动画名 == "奥义") {

            if (触发帧 == 1) {
                时停(1f);
                战斗通用事件.Instance.镜头特写(
                              new Vector2(角色位置.position.x, 角色位置.position.y + 5f),
                              20f, 3f, 0.8f, 18f);
            } else if (触发帧 is 2) {
                生成攻击特效(技能预制体[8],
                                        new Vector2(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y),
                                        new Vector2(1f, 1f),
                                        (int)攻击方向.x,
                                       "百战水奥义1",
                                       this, 角色归属, "暂无", 0);

                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 8f * 攻击方向.x,
                                                                           角色位置.position.y + 4),
                                                                           20f, 8f, 1f, 18f);
            } else if (触发帧 is 3) {
                闪光();
                定时消失(7);
            } else if (触发帧 is 4) {
                闪光();
                战斗通用事件.Instance.镜头恢复();
            }
        } else if (当前动画名 == "普攻1段") {
            if (触发帧 == 0) {
                生成攻击框(
                    new Vector2(底座控制.transform.position.x + 0.7f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(6.5f, 1.5f),
                    "普攻1段",
                    this,
                    new float[] { 0, 7 },
                    0.1f,
                    130,
                    0,
                    "普攻",
                    "击飞", 6, "空中受击2",
                    "僵直", 0.5f, "地面受击2",
                    "暂无", 0, "受击动作",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 1, 25f, 3f,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 1, 0, "斩击", 3,
                  "暂无", "暂无");
            }
        } else if (当前动画名 == "普攻2段") {
            if (触发帧 == 0) {
                生成攻击框(
                    new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(8f, 1.5f),
                    "普攻1段",
                    this,
                    new float[] { 0, 7.5f },
                    0.1f,
                    130,
                    0,
                    "普攻",
                   "击飞", 6, "空中受击1",
                    "僵直", 0.5f, "地面受击1",
                    "暂无", 0, "受击动作",
                    "暂无", 0, "受击动作",
                    "",
                  "水平击退", 0, 1, 20f, 3f,
                  "暂无", 0f, 0f, 0, 0f, 0,
                  "单次", 1, 3, "打击", 1,
                  "暂无", "暂无");
            }
        } else if (当前动画名 == "普攻3段") {
            if (触发帧 == 0) {
                GameObject 抓取框 = 生成攻击特效(技能预制体[0],
                                new Vector2(底座位置.position.x, 底座位置.position.y),
                                new Vector2(1f, 1f),
                               (int)攻击方向.x,
                               "s普攻",
                               this, 角色归属, "暂无", 0);
                百战水技能 脚本 = 抓取框.GetComponent<百战水技能>();
                脚本.一技能命中 = false;
                抓取框.GetComponent<攻击特效脚本>().水平移动(100, 70);
            } else if (触发帧 == 1) {
                起跳(1.8f, 8, 2f);
            } else if (触发帧 is 2) {
                起跳(3, -12, 2f);
            }
        } else if (当前动画名 == "普攻4段") {
            if (触发帧 == 0) {
                水平瞬移(3f);
                角色翻转();
            } else if (触发帧 is 1) {
                // The 飞踢 tag lets 命中回调 pull stance-free targets forward after this hit.
                GameObject 抓取框 = 生成攻击框(
                    new Vector2(底座控制.transform.position.x + -0.2f * 攻击方向.x, 底座控制.transform.position.y),
                   "跟随底座",
                    new Vector2(16.5f, 1.5f),
                    "",
                    this,
                    new float[] { 0, 8 },
                    0.15f,
                    120,
                    0,
                    "普攻",
                   "击飞", 13, "空中受击2",
                    "击飞", 13, "空中受击2",
                    "击飞", 13, "空中受击2",
                    "击飞", 0, "空中受击2",
                    "",
                  "水平击退",
                       1, 1, 15f, 4f,
                       "", 0f, 0.5f,
                       0, 0.27f,
                       0, "两次", 3,
                       2, "打击", 4,
                       "闪白", "飞踢");
            }
        }
    }

    /// <summary>
    /// Builds a rebound wall at the map edge the character faces. The edge is the right one when
    /// facing is exactly 1 and the left one otherwise.
    /// </summary>
    public void 水门生成弹墙() {


        if (攻击方向.x is 1f) {
            float 距离 = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 底座位置.transform.position.x);
            float 飞行速度 = 0;
            float 飞行距离 = 0;
            // Travel is picked by distance to that edge: below 9 → speed 25 and distance 8, below
            // 18 → 40 and 6, below 27 → 50 and 4, otherwise 60 and 3.1. Trace: edge at 30 with the
            // base at 15 gives distance 15, so speed 40 and distance 6.
            if (距离 < 9f) {
                飞行速度 = 25f;
                飞行距离 = 8f;
            } else if (距离 < 18f) {
                飞行速度 = 40f;
                飞行距离 = 6f;
            } else if (距离 < 27f) {
                飞行速度 = 50f;
                飞行距离 = 4f;
            } else {
                飞行速度 = 60;
                飞行距离 = 3.1f;
            }
            // The wall sits 0.7 units past the edge and passes the opposite of the current facing.
            战斗通用事件.Instance.生成墙体框(
              new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f,
                         底座位置.transform.position.y),
              "不跟随",
              new Vector2(3, 3),
              "弹墙",
              this,
              "反弹",
              new float[] { 0f, 10f },
              1f,
              200,
              2,
              16f,
              "水平击退",
              0, -1 * (int)攻击方向.x,
              飞行速度, 飞行距离,
              0.15f,
              "单次", 2);
        } else {
            float 距离 = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 底座位置.transform.position.x);
            float 飞行速度 = 0;
            float 飞行距离 = 0;
            if (距离 < 9f) {
                飞行速度 = 25f;
                飞行距离 = 8f;
            } else if (距离 < 18f) {
                飞行速度 = 40f;
                飞行距离 = 6f;
            } else if (距离 < 27f) {
                飞行速度 = 50f;
                飞行距离 = 4f;
            } else {
                飞行速度 = 60;
                飞行距离 = 3.1f;
            }
            战斗通用事件.Instance.生成墙体框(
               new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f,
                         底座位置.transform.position.y),
              "不跟随",
              new Vector2(3, 3),
              "弹墙",
              this,
              "反弹",
              new float[] { 0f, 10f },
              1f,
              200,
              2,
              16f,
              "水平击退",
              0, -1 * (int)攻击方向.x,
              飞行速度, 飞行距离,
              0.15f,
              "单次", 2);
        }


    }
    /// <summary>
    /// The parry is only for the 反 秘卷; any other binding uses the base behaviour. It needs no time
    /// stop, adds 25 to the 秘卷 cooldown and grants 2 seconds of invulnerability.
    /// </summary>
    public override void 使用秘卷() {
        if (绑定秘卷 == "反") {
            if (受击状态 == "无" &&
               (攻击状态 == "无" || 秘卷通灵可接 == true) &&
               (秘卷冷却计时 <= 0 && 是否时停 == false)) {
                秘卷冷却计时 += 25;
                攻击转阶段("防反1", "防反1", 0);
                定时无敌(2);
                transform.parent.GetChild(2).GetComponent<百战水导雷>().防反 = true;
            }
        } else {
            base.使用秘卷();
        }
    }

    /// <summary>
    /// Three passes run after the base and override it in order. Ultimate and parry clips are
    /// raised to level 3. Skill clips are set to 1 when 是否霸体 is false, even if the level was
    /// higher. Normal attacks are set to 0. The clip name is read from layer 0.
    /// </summary>
    protected override void 霸体更新() {
        base.霸体更新();
        string 动画名 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (霸体等级 < 3) {
            if (动画名 == "奥义" || 动画名 == "防反1" || 动画名 == "防反2" ||
                动画名 == "防反3" || 动画名 == "防反取消") {
                霸体等级 = 3;
            }
        }

        if (霸体等级 != 1 && 是否霸体 == false) {
            if (动画名 == "一技能1段" || 动画名 == "一技能2段" || 动画名 == "一技能3段" ||
              动画名 == "一技能4段" || 动画名 == "一技能5段" || 动画名 == "一技能5段取消" ||
              动画名 == "一技能6段" || 动画名 == "一技能7段" || 动画名 == "一技能8段" ||
              动画名 == "一技能9段" || 动画名 == "一技能10段" || 动画名 == "一技能11段" ||
              动画名 == "二技能1段" || 动画名 == "二技能2段" || 动画名 == "二技能3段") {
                霸体等级 = 1;
            }
        }

        if (霸体等级 >= 1 && 是否霸体 == false) {
            if (动画名 == "普攻1段" || 动画名 == "普攻2段" || 动画名 == "普攻3段" || 动画名 == "普攻4段") {
                霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Tags match the strings passed as the last argument of the hit boxes in A动画事件. 螺旋丸弹墙 builds
    /// the wall, 飞雷神 marks the target, and 飞踢 applies a pull.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标) {
        if (回调效果 == "螺旋丸弹墙") {
            水门生成弹墙();
        }


        if (回调效果 == "飞雷神") {
            飞标(命中目标);
        }

        // 飞踢 works only on targets at stance level 0. It makes them airborne and moves them to at
        // least 4.5 units in front of this character. Trace: facing right at x = 10 moves a target
        // at 12 to 14.5, while a target at 16 stays put.
        if (回调效果 == "飞踢" && 命中目标.霸体等级 == 0) {
            Camera.main.GetComponent<RadialBlur>().黑白化(0.1f);
            命中目标.浮空(0, 0.8f, "空中受击2");
            if (攻击方向.x > 0) {
                命中目标.底座位置.position = new Vector2(Mathf.Max(底座位置.position.x + 4.5f * 攻击方向.x,
                                                                   命中目标.底座位置.position.x),
                                                          命中目标.底座位置.position.y);
            } else {
                命中目标.底座位置.position = new Vector2(Mathf.Min(底座位置.position.x + 4.5f * 攻击方向.x,
                                                                   命中目标.底座位置.position.x),
                                                          命中目标.底座位置.position.y);
            }
        }
    }

    /// <summary>
    /// A grab tagged 水门抓取a always marks the caught target. It also switches to 一技能10 only while
    /// 一技能5段 is still the current clip.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标) {
        if (回调效果 == "水门抓取a") {
            飞标(命中目标);
            if (当前动画名 == "一技能5段") {
                攻击转阶段("一技能10", "一技能10段", 0);
            }
        }
    }

    public override void 冷却重置() {
        base.冷却重置();
        // Refills all three charges and re-enables both sub-skill icons. Update then sees the pool
        // at or above cd2.
        二技能点 = cd2 * 3f;
        显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[7]);
        显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[8]);
    }
}

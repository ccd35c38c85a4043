/*
 * Runs one combat character: each frame Update moves the sprite through falls and jumps, counts
 * down every timer, reads the current animation, upkeeps super armour and clamps stats, then
 * settles dashes and jumps, and LateUpdate picks the idle or move clip and lets stick input cancel
 * recovery. The strings 攻击状态 and 受击状态 form the shared state machine: 无 means free, and most
 * actions check both before they run. Hit functions called on a target compare the attack strength
 * with its 霸体等级 before changing 受击状态. Skill cooldowns tick in 0.1 s steps and invincibility is
 * counted in layers. Hitboxes, effects, UI and audio go to the 战斗通用事件, 显示UI脚本, 音频管理脚本 and
 * ObjectPool singletons, and subclasses fill in the virtual skill, hit, callback and AI hooks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.Linq;

/// <summary>
/// Stats, timers and flags are public or serialized fields, so other scripts and the Inspector read
/// and write them directly rather than through methods.
/// </summary>
public class Character : MonoBehaviour
{
    [Header("显示参数")]
    public int 总血量 = 10000;
    public int 当前血量 = 10000;
    [Range(0, 100)]
    public float 总能量 = 100;
    [Range(0, 100)]
    public float 当前能量;
    [Range(0, 6)]
    public int 当前奥义点数 = 2;
    [Range(0, 6)]
    public int 总奥义点数 = 4;
    [Range(0, 6)]
    public int 奥义解锁点数 = 4;

    [Header("冷却计时器")]
    public float 一技能冷却计时;
    public float 二技能冷却计时;
    public float 奥义冷却计时;
    public float 秘卷冷却计时;
    public float 通灵冷却计时;
    public float 替身冷却计时;
    public float 子技能一冷却计时;
    public float 子技能二冷却计时;
    public float 组合技可接计时;
    public float 移动取消后摇计时;
    /// <summary>
    /// Counts down to the next cooldown tick in 计时轮循 and is then reset to 0.1, so the skill timers
    /// below lose 0.1 per tick rather than per frame.
    /// </summary>
    public float 技能冷却刷新计时 = 0.1f;
    [HideInInspector]
    public float 普攻强化计时;
    [HideInInspector]
    public float 一技能2段可接计时;
    [HideInInspector]
    public float 一技能3段可接计时;
    [HideInInspector]
    public float 二技能2段可接计时;
    [HideInInspector]
    public float 二技能3段可接计时;
    [HideInInspector]
    public float 普攻黄条值;
    [HideInInspector]
    public float 一技能黄条值;
    [HideInInspector]
    public float 二技能黄条值;
    [HideInInspector]
    public float 奥义黄条值;
    public bool 一技能命中;
    public bool 二技能命中;
    public bool 一技能禁用;
    public bool 二技能禁用;
    /// <summary>
    /// Seconds that 替身 writes into 替身冷却计时 each time it is used.
    /// </summary>
    public float 替身冷却 = 15f;

    [Header("基本信息")]
    public float[] 角色体型 = new float[] { 4.5f, 2.5f };
    public float 移动速度 = 12f;

    [Header("属性加成")]
    public float 伤害加成 = 0f;
    public float 普攻伤害加成 = 0f;
    public float 一技能伤害加成 = 0f;
    public float 二技能伤害加成 = 0f;
    public float 奥义伤害加成 = 0f;
    public float 秘卷伤害加成 = 0f;
    public float 通灵伤害加成 = 0f;
    /// <summary>
    /// Percent chance that 技能冷却 shortens that skill's cooldown to 0.2 s, compared against an
    /// integer roll of 0 to 99.
    /// </summary>
    public float 一技能无冷却概率 = 0f;
    public float 二技能无冷却概率 = 0f;
    public float 暴击率 = 10f;
    public float 暴击倍率 = 1.5f;

    [Header("秘卷通灵")]
    public string 绑定秘卷;
    public string 绑定通灵;
    public string 角色名称;
    public string 角色归属;
    public string 角色控制方;
    public bool 是否能量条角色;
    public bool 是否变速;
    public bool 是否减速;
    public bool 是否加速;
    public float 额外移速;
    public float 变速速度;
    public float 减速累积;
    public float 减速计时;
    public float 加速累积;
    public float 加速计时;

    public string 特殊形态 = "暂无";
    public string 强化形态 = "暂无";

    [Header("受击相关")]
    public BoxCollider2D 角色碰撞;
    /// <summary>
    /// Hit state set by this class: 无, 僵直, 浮空, 躺地, 抓取 or 死亡; anything other than 无 blocks most
    /// actions.
    /// </summary>
    public string 受击状态 = "无";
    /// <summary>
    /// Height of the sprite above the base, recomputed every frame in 浮空下落; grabbed hits count as
    /// air damage only above 0.1.
    /// </summary>
    public float 浮空高度 = 0;
    [SerializeField]
    private float 躺地计时 = 1f;
    [SerializeField]
    private float 僵直计时 = 0f;
    [SerializeField]
    private float 抓取计时 = 0f;
    [SerializeField]
    private float 时停计时 = 0f;
    [SerializeField]
    private float 吸附计时 = 0f;
    /// <summary>
    /// Set by 时停 and 卡肉; while true, falling, the hit timers and skill use pause, and knockback is
    /// stored instead of applied.
    /// </summary>
    public bool 是否时停 = false;
    public bool 是否吸附 = false;
    public float 免伤率 = 0f;
    public Character 跟随抓取绑定对象;
    public float 跟随抓取计时 = 0f;
    public Vector2 跟随抓取位置 = Vector2.zero;
    public Vector2 吸附目标位置 = Vector2.zero;
    public string 抓取标志 = "暂无";
    public float 防御力 = 1f;

    [Header("保护相关")]
    public float 下落加速度 = -25f;
    public float 下落速度 = 0f;
    public float 吸附速度 = 0f;
    /// <summary>
    /// Upward speed for the single ground bounce, worked out as 0.4 of the landing speed.
    /// </summary>
    private float 弹地速度 = 0f;
    private bool 是否可弹地 = true;
    public bool 是否可起立 = false; //控制不可起立
    /// <summary>
    /// Knockback velocity held during a time stop; 计时轮循 applies it to the rigidbody when 时停计时 runs
    /// out and then clears it.
    /// </summary>
    public Vector2 击退存储速度 = Vector2.zero;
    /// <summary>
    /// Damage taken while launched, or while grabbed above the ground; 替身 and 躺地结束 reset it to 0.
    /// </summary>
    private int 浮空保护值 = 0; //浮空保护增量
    /// <summary>
    /// Whole tenths of 总血量 taken in the air; at 2 or more a landing skips the bounce, and gravity
    /// grows by one unit per level.
    /// </summary>
    private int 浮空保护等级 = 0;
    [SerializeField]
    private int 扫地保护值 = 0; //部分地面保护
    [SerializeField]
    private bool 是否首次击飞 = true; //首次击飞保护
    [SerializeField]
    private int 首次击飞时血量; //判断扫地保护的量
    
    [Header("无敌相关")]
    public bool 是否无敌 = false;
    public bool 是否消失 = false;
    /// <summary>
    /// Number of active invincibility sources; 是否无敌 clears only when this count falls to zero.
    /// </summary>
    public int 无敌层数;
    public float 无敌持续计时 = 0f;
    /// <summary>
    /// Separate 1.8 s invincibility timer used by 替身 and 躺地结束; the sprite returns to full alpha
    /// only after it ends.
    /// </summary>
    public float 替身无敌计时 = 0f;
    public bool 是否死亡 = false;

    [Header("霸体相关")]
    public int 霸体等级; //0,1,2,3四级霸体
    public bool 是否霸体 = false;
    public float 霸体持续计时 = 0;
    [SerializeField]
    private float 霸体使用保护计时 = 0; //0.5秒内霸体持续不会结束
    [SerializeField]
    private float 格挡持续计时 = 0;
    public int 格挡次数 = 0;
    public bool 是否格挡 = false;
    public bool 是否护盾 = false;

    [Header("移动转向")]
    public bool 是否主控 = false;
    public bool 是否副控 = false;
    public Vector2 移动方向;
    public Vector2 攻击方向;

    /// <summary>
    /// Dash bookkeeping: the distance to cover, the start x stored in 当前冲刺距离, and the drag applied
    /// once the distance is covered.
    /// </summary>
    private float 冲刺距离;
    private float 当前冲刺距离;
    private float 冲刺阻力;
    public bool 是否冲刺;

    /// <summary>
    /// Per-second change applied to 下落速度 during a jump started by 起跳.
    /// </summary>
    private float 跳跃加速度 = 0f;
    private float 跳跃高度;
    /// <summary>
    /// Holds the y position where the jump began, not a height.
    /// </summary>
    private float 当前跳跃高度;
    public bool 是否跳跃;

    [Header("后摇可接")]
    public bool 移动可接;
    public bool 一技能可接;
    public bool 二技能可接;
    public bool 奥义可接;
    public bool 秘卷通灵可接;
    public bool 普攻可接;
    public bool 组合技可接;
    public bool 子技能一可接;
    public bool 子技能二可接;

    [Header("特殊赋值部分")]
    public List<AudioClip> 角色音频;
    public List<AudioClip> 命中音效;
    public List<GameObject> 技能预制体;
    public List<GameObject> 通用特效预制体;
    public Sprite 角色头像;
    public GameObject 替身特效;
    public List<Sprite> 技能图标 = new List<Sprite>(3);
    public List<string> 特殊标志位表;
    [Header("忍者池数据")]
    public List<奥义图类> 奥义图信息;
    [Serializable]
    public class 奥义图类
    {
        public string 奥义击杀文字;
        public Sprite 奥义图图片;
        public AudioClip 奥义图音频;
    }

    [Header("通用组件/预制体调用")]
    private Rigidbody2D 移动控制;
    protected Animator 角色动画;
    public 底座控制脚本 底座控制;
    public Transform 底座位置; //包括角色碰撞和滑行碰撞
    public Transform 角色位置; //包括角色贴图和特效
    protected Rigidbody2D 底座刚体; //包括了底座碰撞
    public SpriteRenderer 角色贴图; //角色贴图

    [Header("人机赋值部分")]
    public float 奥义斩杀时间 = 10f;
    public float 奥义斩杀血量 = 2600f;

    [Header("动画相关")]
    public bool 是否动画停止;
    /// <summary>
    /// Name of the clip playing on layer 0, refreshed every frame by 动画帧检测.
    /// </summary>
    public string 当前动画名 = "待机";
    protected string 临时动画名 = "空";
    protected int 临时动画帧 = -1;
    /// <summary>
    /// Set to 0.1 s by 攻击转阶段; while it is positive, LateUpdate keeps the new clip, movement cannot
    /// cancel, and 攻击结束 is ignored, so an event from the previous clip cannot end the new stage.
    /// </summary>
    private float 攻击转阶段保护计时 = 0;
    public int 当前动画帧;

    [Header("攻击相关")]
    public string 攻击状态 = "无";
    public string 攻击状态副本 = "无";

    protected virtual void Awake()
    {
        // GetComponentInParent also checks this object before its parents, so 底座刚体 and 移动控制 end up
        // as the same Rigidbody2D.
        角色动画 = GetComponent<Animator>();
        底座控制 = GetComponentInParent<底座控制脚本>();
        角色位置 = GetComponent<Transform>();
        底座刚体 = GetComponentInParent<Rigidbody2D>();
        移动控制 = GetComponentInParent<Rigidbody2D>();
        角色贴图 = GetComponent<SpriteRenderer>();
    }
    protected virtual void Start()
    {
        // Refreshes the combat UI once this character exists, which needs the 战斗通用事件 singleton to
        // be ready by Start.
        战斗通用事件.Instance.显示UI更新();
    }
    protected virtual void Update()
    {
        // Falling runs before the timers, so a landing this frame sets 躺地计时 before 计时轮循 counts it,
        // and 状态维护 runs after, so health reaching zero is handled in the same frame.
        浮空下落();
        计时轮循();
        动画帧检测();
        霸体更新();
        状态维护();
        if (受击状态 == "无")
        {
            // Dash end: once the sprite has moved 冲刺距离 from the start x, drag switches on and the
            // rigidbody slows; starting at x 2 with distance 5, drag applies from x 7 in either
            // direction.
            if (Mathf.Abs(角色位置.position.x - 当前冲刺距离) >= 冲刺距离 && 是否冲刺 == true)
            {
                底座刚体.drag = 冲刺阻力;
            }
            // Jump top: once the climb reaches 跳跃高度 from the start y, speed and acceleration are
            // zeroed and the jump flag dropped.
            if (Mathf.Abs(角色位置.position.y - 当前跳跃高度) >= 跳跃高度 && 是否跳跃 == true)
            {
                下落速度 = 0;
                跳跃加速度 = 0;
                是否跳跃 = false;
            }
            // While free on the ground with no special form, 落地 snaps the sprite back onto the
            // base every frame.
            if (攻击状态 == "无" && 是否跳跃 == false && 特殊形态 == "暂无")
            {
                落地();
            }
        }
        if (受击状态 != "无")
        {
            // A dash or knockback interrupted by a hit ends once the rigidbody comes to rest.
            if (底座刚体.velocity == Vector2.zero && 是否冲刺 == true)
            {
                是否冲刺 = false;
            }
            // Any speed change is cancelled as soon as a hit state is applied.
            if (是否变速 == true)
            {
                变速解除();
            }
        }
    }
    private void LateUpdate()
    {
        // The move or idle clip is chosen from the stick only when free of attack, hit and special
        // form and outside the 0.1 s after a stage change, so a freshly started attack clip is not
        // overwritten.
        if (攻击状态 == "无")
        {
            if (受击状态 == "无")
            {
                if (特殊形态 == "暂无")
                {
                    if (攻击转阶段保护计时 <= 0)
                    {
                        if (底座控制.输入方向.x != 0 || 底座控制.输入方向.y != 0)
                        {
                            角色动画.Play("移动");
                        }
                        else
                        {
                            角色动画.Play("待机");
                        }
                    }
                }
            }
        }
        // Runs every frame after the clip choice so a stick input can end an attack once 后摇移动可接
        // has opened the window.
        移动取消后摇();
    }
    public void 移动取消后摇()
    {
        // Clears 攻击状态 when the stick moves during a recovery that allows movement, and closes the
        // window so one input cancels only once.
        if (攻击转阶段保护计时 <= 0)
        {
            if (受击状态 == "无")
            {
                if (是否时停 == false)
                {
                    if (移动可接 == true)
                    {
                        if (底座控制.输入方向.x != 0 || 底座控制.输入方向.y != 0)
                        {
                            移动取消后摇计时 = 0.1f;
                            移动可接 = false;
                            print("移动取消后摇" + 攻击状态);
                            攻击状态 = "无";
                            移动取消后摇计时 = 0f;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 双击摇杆
    /// </summary>
    public virtual void 双击摇杆()
    {
    }
    /// <summary>
    /// 浮空下落
    /// </summary>
    protected void 浮空下落()
    {
        // The fall and jump parts are skipped during a time stop, so a frozen character hangs in
        // place; suction and grab following below still run.
        if (是否时停 == false)
        {
            if (受击状态 != "无")
            {
                浮空高度 = 角色位置.position.y - 底座控制.transform.position.y;
                if (受击状态 == "浮空")
                {
                    // Plain gravity: speed gains 下落加速度 per second and the sprite moves by speed ×
                    // deltaTime.
                    下落速度 += 下落加速度 * Time.deltaTime;
                    角色位置.Translate(new Vector3(0, 下落速度) * Time.deltaTime);
                    // Landing counts only while moving down, so the rising part of a launch never
                    // touches the ground.
                    if (角色位置.position.y <= 底座控制.transform.position.y && 下落速度 < 0)
                    {
                        // Landing at -10 gives 弹地速度 -4, later reversed into an upward speed of 4
                        // for the bounce.
                        弹地速度 = 下落速度 * 0.4f;
                        下落速度 = 0;
                        角色位置.position = 底座控制.transform.position;
                        底座刚体.velocity = Vector2.zero;
                        // Straight to lying, with no bounce, when a bounce was already used, the
                        // air protection level is 2 or more, or armour is on.
                        if (是否可弹地 == false || 浮空保护等级 >= 2 || 是否霸体 == true) //弹地参数
                        {
                            角色动画.Play("躺地");
                            受击状态 = "躺地";
                            
                            // Lying lasts 0.5 s while the first-launch flag is still set or 扫地保护值
                            // is under 10% of 首次击飞时血量, 0.3 s under 20%, else 0.1 s; with 8000 at
                            // launch that means under 800, under 1600, then anything more.
                            if(扫地保护值 < 0.1f * 首次击飞时血量 && 是否首次击飞==false || 是否首次击飞 == true)
                            {
                                躺地计时 = 0.5f;
                            }
                            else if (扫地保护值 < 0.2f * 首次击飞时血量 && 是否首次击飞 == false)
                            {
                                躺地计时 = 0.3f;
                            }
                            else
                            {
                                躺地计时 = 0.1f;
                            }
                        }
                        else
                        {
                            // One bounce only: the stored landing speed is reversed and 是否可弹地
                            // cleared, so the next landing goes to lying.
                            下落速度 = -1f * 弹地速度;
                            是否可弹地 = false;
                            角色动画.Play("弹地");
                        }
                    }
                }
            }
            // Jump arc for a free character, integrated the same way and ending when the sprite
            // reaches the base again.
            if (受击状态 == "无" && 是否跳跃 == true)
            {
                下落速度 += 跳跃加速度 * Time.deltaTime;
                角色位置.Translate(new Vector3(0, 下落速度) * Time.deltaTime);
                if (角色位置.position.y <= 底座控制.transform.position.y && 下落速度 < 0)
                {
                    下落速度 = 0;
                    角色位置.position = 底座控制.transform.position;
                    是否跳跃 = false;
                }
            }
        }
        // Suction moves the base toward 吸附目标位置 at 吸附速度 units per second (10 is about 0.17 per
        // frame at 60 fps), pauses while grabbed, and ends when 吸附计时 runs out; it ignores time
        // stop.
        if (是否吸附 == true)
        {
            if (吸附计时 > 0)
            {
                吸附计时 -= Time.deltaTime;
                if (受击状态 != "抓取")
                {
                    底座位置.transform.position = Vector3.MoveTowards(底座位置.transform.position, 吸附目标位置, 吸附速度 * Time.deltaTime);
                }
                if (吸附计时 <= 0)
                {
                    是否吸附 = false;
                }
            }
        }
        // While a follow grab lasts, the base and the sprite are pinned each frame to the
        // grabber's position plus 跟随抓取位置.
        if (受击状态 == "抓取" && 跟随抓取计时 > 0 && 跟随抓取绑定对象 != null)
        {
            if (跟随抓取绑定对象.受击状态 == "无")
            {
                底座位置.position = new Vector2(跟随抓取绑定对象.角色位置.position.x + 跟随抓取位置.x, 跟随抓取绑定对象.底座位置.position.y);
                角色位置.position = new Vector2(跟随抓取绑定对象.角色位置.position.x + 跟随抓取位置.x, 跟随抓取绑定对象.角色位置.position.y + 跟随抓取位置.y);
            }
            else
            {
                // If the grabber is hit itself, following stops and the grab ends 0.1 s later
                // through 计时轮循.
                跟随抓取计时 = 0f;
                抓取计时 = 0.1f;
            }
        }
        // Recomputed every frame so 保护值更新 sees the current height even when the fall code above is
        // skipped.
        浮空高度 = 角色位置.position.y - 底座控制.transform.position.y;
        // Consumes the joystick double-tap flag so the hook fires once per double tap.
        if (底座控制.摇杆组件.是否双击摇杆 == true)
        {
            双击摇杆();
            底座控制.摇杆组件.是否双击摇杆 = false;
        }
    }
    /// <summary>
    /// 维护血量与霸体护盾
    /// </summary>
    protected void 状态维护()
    {
        // Health over the maximum is trimmed; at zero or below it is pinned to 0 and 角色死亡 runs,
        // which guards itself so later frames do nothing.
        if (当前血量 > 总血量)
        {
            当前血量 = 总血量;
        }
        else if (当前血量 <= 0)
        {
            当前血量 = 0;
            角色死亡();
        }
        // Energy and ultimate points are only capped from above; negative values are not clamped
        // here.
        if (当前能量 > 总能量)
        {
            当前能量 = 总能量;
        }
        if (当前奥义点数 > 总奥义点数)
        {
            当前奥义点数 = 总奥义点数;
        }
        //不能叠加受击状态
        if (受击状态 != "无" && 攻击状态 != "无")
        {
            // A hit cancels whatever attack was in progress.
            攻击状态 = "无";
        }
        //霸体维护
        if (是否霸体 == true && 是否时停 == false && 霸体使用保护计时 >= 0)
        {
            // The 0.5 s protection set by 霸体 and 格挡 counts down only while armoured and not
            // frozen.
            霸体使用保护计时 -= Time.deltaTime;
        }
        // Timed armour keeps the level at 2 or more; a level-3 armour such as a shield is ended
        // here once the 0.5 s protection has passed.
        if (霸体持续计时 > 0 && 是否霸体 == true && 是否时停 == false)
        {
            if (霸体等级 < 2)
            {
                霸体等级 = 2;
            }
            else if (霸体等级 >= 3 && 霸体使用保护计时 <= 0f)
            {
                霸体解除();
            }
            霸体持续计时 -= Time.deltaTime;
            if (霸体持续计时 <= 0)
            {
                霸体解除();
            }
        }
        // Blocking also holds the level at 2 or more and ends through 格挡解除 when its time runs out.
        if (格挡持续计时 > 0 && 是否霸体 == true && 是否时停 == false)
        {
            if (霸体等级 < 2)
            {
                霸体等级 = 2;
            }
            格挡持续计时 -= Time.deltaTime;
            if (格挡持续计时 <= 0 && 是否格挡 == true)
            {
                格挡解除();
            }
        }
        //护盾维护
        if (是否护盾 == true)
        {
            // A shield breaks as soon as any hit state is applied; the hit functions set one only
            // when the attack beats the armour level.
            if (受击状态 != "无")
            {
                护盾解除();
            }
        }

    }
    /// <summary>
    /// 角色死亡
    /// </summary>
    public virtual void 角色死亡()
    {
        // Runs once because of 是否死亡; it expects an 人机控制脚本 on the same object, disables the
        // collider, half-fades the sprite, starts the blink coroutine and reports the death to
        // 战斗通用事件.
        if (是否死亡 == false)
        {
            this.gameObject.GetComponent<人机控制脚本>().是否启用人机 = false;
            角色碰撞.enabled = false;
            受击状态 = "死亡";
            是否死亡 = true;
            角色位置.position = 底座控制.transform.position;
            角色动画.Play("死亡");
            角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
            StartCoroutine(角色死亡闪烁());
            战斗通用事件.Instance.角色死亡结算(this);
        }
    }
    /// <summary>
    /// 更新霸体状态
    /// </summary>
    protected virtual void 霸体更新()
    {
        // Leftover armour levels drop to 0 once armour is off and the character is free; 秘卷 and 通灵
        // force level 3 for as long as they run.
        if (霸体等级 >= 1 && 是否霸体 == false && 攻击状态 == "无")
        {
            霸体等级 = 0;
        }
        if (攻击状态 == "秘卷" || 攻击状态 == "通灵")
        {
            霸体等级 = 3;
        }
    }
    /// <summary>
    /// 霸体
    /// </summary>
    /// <param name="时间"></param>
    public void 霸体(float 时间)
    {
        // The 0.5 s protection stops 状态维护 from ending a level-3 armour at once; the level is
        // raised to 2 but never lowered here.
        霸体使用保护计时 = 0.5f;
        霸体持续计时 = 时间;
        是否霸体 = true;
        if (霸体等级 < 2)
        {
            霸体等级 = 2;
        }

    }
    /// <summary>
    /// 霸体解除
    /// </summary>
    public void 霸体解除()
    {
        // At level 2 or below, armour stays while a block is active and otherwise falls to level
        // 1, which 霸体更新 clears to 0 when free; at level 3 armour drops but the level is left for
        // 霸体更新.
        if (霸体等级 <= 2)
        {
            霸体持续计时 = 0f;
            if (是否格挡 == false)
            {
                是否霸体 = false;
                霸体等级 = 1;
            }
        }
        else
        {
            是否霸体 = false;
            霸体持续计时 = 0f;
        }
    }
    /// <summary>
    /// 格挡
    /// </summary>
    /// <param name="防御"></param>
    public void 格挡(float 时间, int 次数, float 防御)
    {
        // 次数 hits are absorbed by 格挡结算, and 防御 divides incoming damage (2 halves it) until 格挡解除
        // sets it back to 1.
        霸体使用保护计时 = 0.5f;
        格挡持续计时 = 时间;
        格挡次数 = 次数;
        是否霸体 = true;
        是否格挡 = true;
        霸体等级 = 2;
        防御力 = 防御;
    }
    /// <summary>
    /// 护盾
    /// </summary>
    /// <param name="免伤值"></param>
    public void 护盾(float 免伤值)
    {
        // Only while not being hit; level 3 plus 免伤率, so 0.3 lets 70% of damage through until 状态维护
        // removes it on the first hit state.
        if (受击状态 == "无")
        {
            是否霸体 = true;
            是否护盾 = true;
            霸体等级 = 3;
            免伤率 = 免伤值;
        }
    }
    /// <summary>
    /// 防反
    /// </summary>
    /// <param name="免伤值"></param>
    public void 防反(float 免伤值)
    {
        // Same as 护盾 but at level 2, so attacks of strength 2 or more still land.
        if (受击状态 == "无")
        {
            是否霸体 = true;
            是否护盾 = true;
            霸体等级 = 2;
            免伤率 = 免伤值;
        }
    }
    /// <summary>
    /// 解除护盾
    /// </summary>
    public void 护盾解除()
    {
        // Leaves level 1, which 霸体更新 later clears to 0 once the character is free.
        是否霸体 = false;
        是否护盾 = false;
        霸体等级 = 1;
        免伤率 = 0f;
    }
    /// <summary>
    /// 解除格挡
    /// </summary>
    public void 格挡解除()
    {
        // Also resets 防御力 to 1; the level falls to 1 only when no timed armour or shield is still
        // running.
        if (霸体持续计时 <= 0) //只有在非霸体状态下才会解除
        {
            是否霸体 = false;
        }
        是否格挡 = false;
        格挡次数 = 0;
        防御力 = 1f;
        if (霸体等级 < 3 && 霸体持续计时 <= 0 && 是否护盾 == false)
        {
            霸体等级 = 1;
        }
    }
    public void 角色透明(float 透明度)
    {
        // Changes only alpha and keeps the current tint.
        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 透明度);
    }
    /// <summary>
    /// 角色翻转靠近摇杆方向，适合瞬间
    /// </summary>
    public void 角色翻转()
    {
        //水平方向
        if (底座控制.输入方向.x > 0)
        {
            // Horizontal facing changes only with a sideways input, so a pure vertical input keeps
            // the current side; the vertical part below always copies the stick's sign, including
            // 0.
            攻击方向.x = 1;
            角色位置.rotation = new Quaternion(0, 0, 0, 0);
        }
        else if (底座控制.输入方向.x < 0)
        {
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        //竖直方向
        if (底座控制.输入方向.y > 0)
        {
            攻击方向.y = 1;
        }
        else if (底座控制.输入方向.y < 0)
        {
            攻击方向.y = -1;
        }
        else if (底座控制.输入方向.y == 0)
        {
            攻击方向.y = 0;
        }
    }
    /// <summary>
    /// 角色反向翻转，远离摇杆方向，适合带渐移的翻转，类似于灌铅的后退步
    /// </summary>
    public void 反向翻转()
    {
        //水平方向
        if (底座控制.输入方向.x > 0)
        {
            // Faces away from a sideways input, so input x 0.7 gives 攻击方向.x -1, while the vertical
            // part still follows the stick.
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (底座控制.输入方向.x < 0)
        {
            攻击方向.x = 1;
            角色位置.rotation = new Quaternion(0, 0, 0, 0);
        }
        //竖直方向
        if (底座控制.输入方向.y > 0)
        {
            攻击方向.y = 1;
        }
        else if (底座控制.输入方向.y < 0)
        {
            攻击方向.y = -1;
        }
        else if (底座控制.输入方向.y == 0)
        {
            攻击方向.y = 0;
        }
    }
    /// <summary>
    /// 角色自身翻转
    /// </summary>
    public void 自身翻转()
    {
        // Works only when 攻击方向.x is exactly 1 or -1, so it does nothing while the field still
        // holds its initial 0.
        if (攻击方向.x == 1)
        {
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (攻击方向.x == -1)
        {
            攻击方向.x = 1;
            角色位置.rotation = new Quaternion(0, 0, 0, 0);
        }
    }
    public void 追踪敌方位置()
    {

    }
    /// <summary>
    /// 减速，持续给定时间
    /// </summary>
    /// <param name="减速比例"></param>
    public void 移速减少(float 减速比例, float 时间)
    {
        // The slow is 移动速度 × 减速比例, so 12 × 0.25 takes 3 from 额外移速; repeated slows stack in 减速累积
        // but share one timer, so all are returned together when the latest duration ends.
        减速累积 += 移动速度 * 减速比例;
        额外移速 -= 移动速度 * 减速比例;
        减速计时 = 时间;
        是否减速 = true;
        生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 角色位置.position.y), new Vector2(1, 1), 1, "移速减少", "跟随角色", this, "顶特效层", 时间);
    }
    public void 移速增加(float 加速比例, float 时间)
    {
        // Haste mirrors the slow: 12 × 0.5 adds 6, kept in 加速累积 and taken back in one piece when
        // 加速计时 runs out.
        加速累积 += 移动速度 * 加速比例;
        额外移速 += 移动速度 * 加速比例;
        加速计时 = 时间;
        是否加速 = true;
        生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 底座位置.position.y), new Vector2(1, 1), 1, "移速增加", "跟随底座", this, "底特效层", 时间);
    }
    /// <summary>
    /// 各种计时
    /// </summary>
    protected void 计时轮循()
    {
        //时停结束解除暂停
        if (是否时停 == true && 时停计时 > 0)
        {
            // When a time stop or hit stop ends, the animator resumes unless 动画停止 is holding it,
            // and any knockback stored during the stop is applied at once.
            时停计时 -= Time.deltaTime;
            if (时停计时 <= 0)
            {
                时停计时 = 0;
                是否时停 = false;
                if (是否动画停止 == false)
                {
                    角色动画.speed = 1;
                }
                if (击退存储速度 != Vector2.zero)
                {
                    底座刚体.velocity = 击退存储速度;
                    击退存储速度 = Vector2.zero;
                }
            }
        }
        //减速解除
        if (是否减速 == true && 减速计时 > 0)
        {
            // Slow and haste end by returning exactly the accumulated amount, so 额外移速 goes back to
            // its earlier value.
            减速计时 -= Time.deltaTime;
            if (减速计时 <= 0)
            {
                减速计时 = 0;
                是否减速 = false;
                额外移速 += 减速累积;
                减速累积 = 0f;
            }
        }
        if (是否加速 == true && 加速计时 > 0)
        {
            加速计时 -= Time.deltaTime;
            if (加速计时 <= 0)
            {
                加速计时 = 0;
                是否加速 = false;
                额外移速 -= 加速累积;
                加速累积 = 0f;
            }
        }
        if (受击状态 != "无")
        {
            if (受击状态 == "僵直")
            {
                // Stun, grab and lying timers freeze during a time stop, and reaching zero on the
                // stun timer returns the character to 无.
                if (僵直计时 > 0 && 是否时停 == false)
                {
                    僵直计时 -= Time.deltaTime;
                    if (僵直计时 <= 0)
                    {
                        僵直计时 = 0;
                        受击状态 = "无";
                    }
                }
            }
            if (受击状态 == "抓取")
            {
                if (抓取计时 > 0 && 是否时停 == false)
                {
                    抓取计时 -= Time.deltaTime;
                    // A grab that runs out launches the victim with strength 2 and force 3 and
                    // shows the falling clip, so level-3 armour would block that launch.
                    if (抓取计时 <= 0)
                    {
                        抓取计时 = 0;
                        跟随抓取计时 = 0;
                        击飞(2, 3f, "空中受击1");
                        角色动画.Play("下落");
                    }
                }
            }
            if (受击状态 == "躺地")
            {
                if (躺地计时 > 0 && 是否时停 == false)
                {
                    躺地计时 -= Time.deltaTime;
                    // Lying ends with the stand-up clip and 躺地结束, which grants wake-up
                    // invincibility.
                    if (躺地计时 <= 0)
                    {
                        躺地计时 = 0;
                        角色动画.Play("起身");
                        躺地结束();
                    }
                }
            }
        }
        //无敌持续计时
        if (是否无敌 == true)
        {
            // Each timer removes one layer when it expires; the character becomes vulnerable only
            // when the count reaches 0, and the sprite regains full alpha only if the 1.8 s 替身
            // timer is done too.
            if (无敌持续计时 > 0 && 是否时停 == false)
            {
                无敌持续计时 -= Time.deltaTime;
                if (无敌持续计时 <= 0)
                {
                    无敌持续计时 = 0;
                    无敌层数 -= 1;
                    if (无敌层数 <= 0)
                    {
                        是否无敌 = false;
                        无敌层数 = 0;
                        if (是否消失)
                        {
                            底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                            是否消失 = false;
                        }
                        if (替身无敌计时 <= 0)
                        {
                            角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
                        }
                    }
                }
            }
        }
        if (是否无敌 == true)
        {
            // The 替身 timer pauses on the global 战斗时停 flag rather than this character's own 是否时停.
            if (替身无敌计时 > 0 && 战斗通用事件.Instance.战斗时停 == false)
            {
                替身无敌计时 -= Time.deltaTime;
                if (替身无敌计时 <= 0)
                {
                    替身无敌计时 = 0;
                    无敌层数 -= 1;
                    if (无敌层数 <= 0)
                    {
                        是否无敌 = false;
                        无敌层数 = 0;
                        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
                        if (是否消失)
                        {
                            底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                            是否消失 = false;
                        }
                    }

                }
            }
        }
        //技能冷却轮循
        if (技能冷却刷新计时 > 0 && 战斗通用事件.Instance.战斗时停 == false)
        {
            技能冷却刷新计时 -= Time.deltaTime;
            if (技能冷却刷新计时 <= 0)
            {
                技能冷却刷新计时 = 0.1f;
                技能冷却刷新();
            }
        }
        //攻击转阶段保护计时
        if (攻击转阶段保护计时 > 0 && 是否时停 == false)
        {
            攻击转阶段保护计时 -= Time.deltaTime;
            if (攻击转阶段保护计时 <= 0)
            {
                攻击转阶段保护计时 = 0;
            }
        }

    }
    /// <summary>
    /// 瞬间冷却所有技能
    /// </summary>
    public virtual void 冷却重置()
    {
        // Timers are set to 0.1 rather than 0 so the next tick zeroes them and runs the expiry
        // steps such as clearing 一技能命中; the ultimate timer is only shortened, and points gain 2 up
        // to the maximum, so 3 of 4 becomes 4.
        替身冷却计时 = 0.1f;
        一技能冷却计时 = 0.1f;
        二技能冷却计时 = 0.1f;
        秘卷冷却计时 = 0.1f;
        通灵冷却计时 = 0.1f;
        if (奥义冷却计时 > 0.1f)
        {
            奥义冷却计时 = 0.1f;
        }
        当前奥义点数 = Mathf.Clamp(当前奥义点数 + 2, 当前奥义点数, 总奥义点数);
        if (是否能量条角色 == true)
        {
            当前能量 = 总能量;
        }
        显示UI脚本.Instance.状态UI更新();
    }
    /// <summary>
    /// 单独技能冷却
    /// </summary>
    /// <param name="类型"></param>
    /// <param name="冷却时间"></param>
    public void 技能冷却(string 类型, float 冷却时间)
    {
        if (类型 == "一技能")
        {
            // An integer roll of 0 to 99 below 一技能无冷却概率 gives 25 chances in 100 for a value of 25;
            // otherwise the time is clamped to 0.2–99 s, so even a zero request lasts two ticks.
            if (UnityEngine.Random.Range(0, 100) < 一技能无冷却概率)
            {
                一技能冷却计时 = 0.2f;
            }
            else
            {
                一技能冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99);
            }
        }
        else if (类型 == "二技能")
        {
            if (UnityEngine.Random.Range(0, 100) < 二技能无冷却概率)
            {
                二技能冷却计时 = 0.2f;
            }
            else
            {
                二技能冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99);
            }
        }
        else if (类型 == "奥义")
        {
            奥义冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99);
        }
        else if (类型 == "替身")
        {
            替身冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99);
        }
        // Types other than the four above change no timer; the UI refresh still runs.
        显示UI脚本.Instance.状态UI更新();
    }
    /// <summary>
    /// 技能冷却
    /// </summary>
    protected void 技能冷却刷新()
    {
        // Called once per 0.1 s tick; every running timer loses 0.1 and is floored at 0.
        if (替身冷却计时 > 0)
        {
            替身冷却计时 -= 0.1f;
            if (替身冷却计时 <= 0)
            {
                替身冷却计时 = 0;
            }
        }
        if (一技能冷却计时 > 0)
        {
            一技能冷却计时 -= 0.1f;
            if (一技能冷却计时 <= 0)
            {
                一技能冷却计时 = 0;
                // The skill's hit flag resets when its cooldown finishes.
                一技能命中 = false;
            }
        }
        if (二技能冷却计时 > 0)
        {
            二技能冷却计时 -= 0.1f;
            if (二技能冷却计时 <= 0)
            {
                二技能冷却计时 = 0;
                二技能命中 = false;
            }
        }
        // Only one combo window per skill counts down at a time: the third-stage window first, and
        // the second-stage window only once the third is zero.
        if (一技能3段可接计时 > 0)
        {
            一技能3段可接计时 -= 0.1f;
            if (一技能3段可接计时 <= 0)
            {
                一技能3段可接计时 = 0;
            }
        }
        else if (一技能2段可接计时 > 0)
        {
            一技能2段可接计时 -= 0.1f;
            if (一技能2段可接计时 <= 0)
            {
                一技能2段可接计时 = 0;
            }
        }
        if (二技能3段可接计时 > 0)
        {
            二技能3段可接计时 -= 0.1f;
            if (二技能3段可接计时 <= 0)
            {
                二技能3段可接计时 = 0;
            }
        }
        else if (二技能2段可接计时 > 0)
        {
            二技能2段可接计时 -= 0.1f;
            if (二技能2段可接计时 <= 0)
            {
                二技能2段可接计时 = 0;
            }
        }
        if (奥义冷却计时 > 0)
        {
            奥义冷却计时 -= 0.1f;
            if (奥义冷却计时 <= 0)
            {
                奥义冷却计时 = 0;
            }
        }
        if (秘卷冷却计时 > 0)
        {
            秘卷冷却计时 -= 0.1f;
            if (秘卷冷却计时 <= 0)
            {
                秘卷冷却计时 = 0;
            }
        }
        if (通灵冷却计时 > 0)
        {
            通灵冷却计时 -= 0.1f;
            if (通灵冷却计时 <= 0)
            {
                通灵冷却计时 = 0;
            }
        }
        // The cooldown UI for this character's side is refreshed on every tick.
        显示UI脚本.Instance.冷却UI更新(角色归属);
    }
    /// <summary>
    /// 定时解除无敌
    /// </summary>
    /// <param name="time"></param>
    public void 定时无敌(float time)
    {
        if (是否无敌)
        {
            // A layer is added only when no timed invincibility is running; otherwise the timer
            // just restarts. After 无敌 then 定时无敌(1) the count is 2, and the timer's expiry leaves
            // 1, so 无敌解除 is still needed.
            无敌层数 += 1;
            if (无敌持续计时 > 0)
            {
                无敌层数 -= 1;
            }
            无敌持续计时 = time;
        }
        else
        {
            无敌层数 = 1;
            是否无敌 = true;
            无敌持续计时 = time;
        }
    }
    /// <summary>
    /// 永久无敌，需要额外解除
    /// </summary>
    public void 无敌()
    {
        // Each call adds a layer that only 无敌解除 or 消失解除 removes.
        if (是否无敌)
        {
            无敌层数 += 1;
        }
        else
        {
            无敌层数 = 1;
            是否无敌 = true;
        }
    }
    /// <summary>
    /// 解除无敌
    /// </summary>
    public void 无敌解除()
    {

        // Removes one layer; the count is floored at 0, so extra calls cannot push it negative.
        无敌层数 -= 1;
        if (无敌层数 <= 0)
        {
            是否无敌 = false;
            无敌层数 = 0;
            if (是否消失)
            {
                底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                是否消失 = false;
            }
            if (替身无敌计时 <= 0)
            {
                角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
            }
        }
    }
    /// <summary>
    /// 解除消失
    /// </summary>
    public void 消失解除()
    {
        // Like 无敌解除, but when the count hits zero the base sprite is shown again whether or not
        // 是否消失 was set.
        无敌层数 -= 1;
        if (无敌层数 <= 0)
        {
            是否无敌 = false;
            无敌层数 = 0;
            底座控制.底座贴图.color = new Color(1, 1, 1, 1);
            是否消失 = false;
            if (替身无敌计时 <= 0)
            {
                角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
            }
        }
    }
    /// <summary>
    /// 定时消失，隐藏底座
    /// </summary>
    /// <param name="time"></param>
    public void 定时消失(float time)
    {
        // Hides the base by zero alpha on top of timed invincibility; the timer expiry in 计时轮循
        // shows it again.
        定时无敌(time);
        是否消失 = true;
        底座控制.底座贴图.color = new Color(1, 1, 1, 0);
    }
    /// <summary>
    /// 永久消失，隐藏底座
    /// </summary>
    public void 消失()
    {
        无敌();
        是否消失 = true;
        底座控制.底座贴图.color = new Color(1, 1, 1, 0);
    }
    /// <summary>
    /// 动画帧检测
    /// </summary>
    protected void 动画帧检测()
    {
        // Reads the first clip entry on layer 0, so the Animator must be playing a clip at all
        // times.
        AnimatorClipInfo[] m_AnimatorInfo = 角色动画.GetCurrentAnimatorClipInfo(0);
        当前动画名 = m_AnimatorInfo[0].clip.name;
        // Draw order comes from the base height: y 1.23 gives -123, so characters lower on screen
        // draw in front.
        角色贴图.sortingOrder = -(int)(底座控制.transform.position.y * 100);
        // At 99% of a clip and not blending, the stand-up clip hands control back through 起身, and
        // air-hit or bounce clips switch to the falling clip while the character is still
        // airborne.
        if (角色动画.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f && 角色动画.IsInTransition(0) == false)
        {
            if (当前动画名 == "起身")
            {
                角色动画.Play("待机");
                起身();
            }
            if (当前动画名 == "空中受击1" || 当前动画名 == "空中受击2" || 当前动画名 == "弹地")
            {
                if (受击状态 == "浮空")
                {
                    角色动画.Play("下落");
                }
            }
        }
    }
    /// <summary>
    /// 角色动画暂停，可被自身卡肉覆盖
    /// </summary>
    public void 动画停止()
    {
        // Also stops 计时轮循 from restoring speed when a time stop ends, until 动画停止解除 runs.
        是否动画停止 = true;
        角色动画.speed = 0;
    }
    /// <summary>
    /// 角色动画暂停解除
    /// </summary>
    public void 动画停止解除()
    {
        是否动画停止 = false;
        角色动画.speed = 1;
    }
    /// <summary>
    /// 普攻模板
    /// </summary>
    public virtual void 使用普攻()
    {

    }
    /// <summary>
    /// 一技能模板
    /// </summary>
    public virtual void 使用一技能()
    {

    }
    /// <summary>
    /// 二技能模板
    /// </summary>
    public virtual void 使用二技能()
    {

    }
    /// <summary>
    /// 秘卷模板
    /// </summary>
    public virtual void 使用秘卷()
    {
        // Allowed only when not hit, when free or in a recovery that allows 秘卷/通灵, off cooldown
        // and not frozen; it plays the shared 秘卷通灵 clip at level-3 armour, grounds the character
        // and hands the work to 秘卷通灵功能.
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接 == true)
            {
                if (秘卷冷却计时 <= 0 && 是否时停 == false)
                {
                    攻击转阶段("秘卷", "秘卷通灵", 0);
                    霸体等级 = 3;
                    落地();
                    秘卷通灵功能.Instance.秘卷(绑定秘卷, this, 角色名称);
                }
            }
        }
    }
    /// <summary>
    /// 通灵模板
    /// </summary>
    public virtual void 使用通灵()
    {
        // Same checks and flow as 使用秘卷, with the 通灵 timer and binding.
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接 == true)
            {
                if (通灵冷却计时 <= 0 && 是否时停 == false)
                {
                    攻击转阶段("通灵", "秘卷通灵", 0);
                    霸体等级 = 3;
                    落地();
                    秘卷通灵功能.Instance.通灵(绑定通灵, this, 角色名称);
                }
            }
        }
    }
    /// <summary>
    /// 奥义模板
    /// </summary>
    public virtual void 使用奥义()
    {
        // Needs 4 points and spends all of them even if more are stored; armour is raised to 3
        // after the stage has started.
        if (当前奥义点数 >= 4 && 受击状态 == "无")
        {
            if (攻击状态 == "无" || 奥义可接 == true)
            {
                if (是否时停 == false)
                {
                    攻击转阶段("奥义", "奥义", 0);
                    当前奥义点数 = 0;
                    落地();
                    显示UI脚本.Instance.状态UI更新();
                    霸体等级 = 3;
                }
            }
        }
    }
    /// <summary>
    /// 替身模板
    /// </summary>
    public virtual void 使用替身()
    {
        // Usable only while being hit, never while free, and needs one point and a finished
        // cooldown.
        if (受击状态 != "抓取" && 受击状态 != "无" && 是否时停 == false && 当前奥义点数 >= 1 && 替身冷却计时 <= 0) //抓取无法使用替身
        {
            替身();
        }
    }
    /// <summary>
    /// 替身
    /// </summary>
    public void 替身()
    {
        // Pays the cooldown and one point, stops all motion, clears every follow-up window and
        // resets the combo protection values.
        替身冷却计时 = 替身冷却;
        当前奥义点数 -= 1;
        显示UI脚本.Instance.状态UI更新();
        是否吸附 = false;
        是否冲刺 = false;
        是否跳跃 = false;
        底座刚体.drag = 0;
        底座刚体.velocity = Vector2.zero;
        // The count is set to 1 rather than increased, so any invincibility stacked before is
        // replaced.
        无敌层数 = 1;
        是否无敌 = true;
        替身无敌计时 = 1.8f;
        攻击状态 = "替身";
        角色动画.Play("替身");
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
        受击状态 = "无";
        if (替身特效 != null)
        {
            生成纯特效(替身特效, new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "替身特效", "不跟随", this, "顶特效层");
        }
        是否首次击飞 = true;
        是否可弹地 = true;
        浮空保护值 = 0;
        扫地保护值 = 0;
        浮空保护等级 = 0;
        战斗通用事件.Instance.保护值UI更新(角色归属, 浮空保护等级);
        //锁定追踪敌方座位置，恢复水平向方向
        float 对敌追踪距离 = 100;
        // Picks the opposing character nearest on the x axis within 100 units; with equal
        // distances the later one in the array wins because of <=.
        Vector2 对敌追踪位置 = new Vector2(0, 0);
        int 追踪方向 = 1;
        if (角色归属 == "己方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "敌方" && Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x) <= 对敌追踪距离)
                {
                    对敌追踪距离 = Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x);
                    对敌追踪位置 = Points[i].底座位置.position;
                    追踪方向 = (int)Points[i].攻击方向.x;
                }
            }
            print("替身距离:"+对敌追踪距离);
            // Within 10 units the base goes 1.5 units behind the target by its facing and turns
            // the same way: a target at x 5 facing 1 puts this base at x 3.5 facing 1.
            if (对敌追踪距离 < 10)
            {
                底座位置.position = new Vector3(对敌追踪位置.x - 追踪方向 * 1.5f, 对敌追踪位置.y, 0);
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
                if (追踪方向 == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                }
                else if (追踪方向 == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            }
            else
            {
                // Otherwise only the sprite snaps onto the base, dropping it out of the air.
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
            }
        }
        else if (角色归属 == "敌方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "己方" && Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x) <= 对敌追踪距离)
                {
                    对敌追踪距离 = Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x);
                    对敌追踪位置 = Points[i].底座位置.position;
                    追踪方向 = (int)Points[i].攻击方向.x;
                }
            }
            if (对敌追踪距离 < 10)
            {
                底座位置.position = new Vector3(对敌追踪位置.x - 追踪方向 * 1.5f, 对敌追踪位置.y, 0);
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
                if (追踪方向 == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                }
                else if (追踪方向 == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            }
            else
            {
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
            }
        }
    }
    /// <summary>
    /// 子技能一模板
    /// </summary>
    public virtual void 使用子技能一()
    {

    }
    /// <summary>
    /// 子技能二模板
    /// </summary>
    public virtual void 使用子技能二()
    {

    }
    /// <summary>
    /// 攻击转阶段，以动画开头计时，去除了偏移
    /// </summary>
    /// <param name="状态"></param>
    /// <param name="动画"></param>
    /// <param name="动画帧"></param>
    public void 攻击转阶段(string 状态, string 动画, int 动画帧 = 0)
    {
        // Opens the 0.1 s protection, clears every follow-up window and any dash, then plays the
        // clip.
        攻击转阶段保护计时 = 0.1f;
        攻击状态 = 状态;
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        组合技可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        是否冲刺 = false;
        角色动画.Play(动画);
        foreach (AnimationClip clip in 角色动画.runtimeAnimatorController.animationClips)
        {
            if (clip.name == 动画)
            {
                //动画同步,frameRate:每秒动画帧,length:动画时长
                float 归一时间 = 动画帧 / clip.frameRate / clip.length;
                角色动画.Play(动画, 0, 归一时间);
                break;
            }
        }
        // Facing follows the stick last, after the clip has started.
        角色翻转();
    }
    /// <summary>
    /// 带翻转选项的攻击转阶段
    /// </summary>
    /// <param name="状态"></param>
    /// <param name="动画"></param>
    /// <param name="动画帧"></param>
    /// <param name="翻转"></param>
    public void 攻击转阶段(string 状态, string 动画, int 动画帧, bool 翻转)
    {
        攻击转阶段保护计时 = 0.1f;
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        组合技可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        是否冲刺 = false;
        攻击状态 = 状态;
        角色动画.Play(动画);
        // This overload finds the clip by name in the controller, like the other overload. It
        // does not turn the fighter.
        foreach (AnimationClip clip in 角色动画.runtimeAnimatorController.animationClips)
        {
            if (clip.name == 动画)
            {
                //动画同步,frameRate:每秒动画帧,length:动画时长
                float 归一时间 = 动画帧 / clip.frameRate / clip.length;
                角色动画.Play(动画, 0, 归一时间);
                break;
            }
        }
    }
    /// <summary>
    /// 角色水平瞬间位移
    /// </summary>
    /// <param name="d1"></param>
    public void 水平瞬移(float d1)
    {
        // Moves the rigidbody's transform directly, so base and sprite shift d1 along the facing
        // at once with no physics movement.
        移动控制.transform.position = 移动控制.transform.position + new Vector3(d1 * 攻击方向.x, 0, 0);
    }
    /// <summary>
    /// 角色四方向瞬间位移
    /// </summary>
    /// <param name="d1"></param>
    /// <param name="d2"></param>
    public void 四面瞬移(float d1, float d2)
    {
        // Vertical distance scales with the raw stick y, so half tilt gives half of d2.
        移动控制.transform.position = 移动控制.transform.position + new Vector3(d1 * 攻击方向.x, d2 * 底座控制.输入方向.y, 0);
    }
    /// <summary>
    /// 摇杆可以覆盖角色水平方向
    /// </summary>
    /// <param name="d0"></param>
    /// <param name="d1"></param>
    /// <param name="d2"></param>
    public void 四面瞬移(float d0, float d1, float d2)
    {
        // Sideways input moves d1 along the facing, pure vertical input moves only vertically, and
        // no input moves d0 along the facing with no vertical part since y is 0.
        if (底座控制.输入方向 != Vector2.zero)
        {
            if (底座控制.输入方向.x != 0)
            {
                移动控制.transform.position = 移动控制.transform.position + new Vector3(d1 * 攻击方向.x, d2 * 底座控制.输入方向.y, 0);
            }
            else
            {
                移动控制.transform.position = 移动控制.transform.position + new Vector3(0, d2 * 底座控制.输入方向.y, 0);
            }
        }
        else
        {
            移动控制.transform.position = 移动控制.transform.position + new Vector3(d0 * 攻击方向.x, d2 * 底座控制.输入方向.y, 0);
        }
    }
    /// <summary>
    /// 水平方向可控的四向瞬移
    /// </summary>
    /// <param name="d0"></param>
    /// <param name="d1"></param>
    /// <param name="d2"></param>
    public void 四面瞬移可控(float d0, float d1, float d2)
    {
        if (底座控制.输入方向 != Vector2.zero)
        {
            if (底座控制.输入方向.x != 0)
            {
                // Horizontal travel follows the stick itself, so x -0.5 moves half of d1 to the
                // left whatever the facing.
                移动控制.transform.position = 移动控制.transform.position + new Vector3(d1 * 底座控制.输入方向.x, d2 * 底座控制.输入方向.y, 0);
            }
            else
            {
                移动控制.transform.position = 移动控制.transform.position + new Vector3(0, d2 * 底座控制.输入方向.y, 0);
            }
        }
        else
        {
            // When there is no input, the default distance d0 is applied along the facing direction.
            移动控制.transform.position = 移动控制.transform.position + new Vector3(d0 * 攻击方向.x, d2 * 底座控制.输入方向.y, 0);
        }
    }
    /// <summary>
    /// 水平冲刺并像前滑一段距离，直到速度为0或超过冲刺距离
    /// </summary>
    /// <param name="冲刺距离"></param>
    /// <param name="冲刺速度"></param>
    /// <param name="冲刺阻力"></param>
    public void 水平冲刺(float 冲刺距离, float 冲刺速度, float 冲刺阻力)
    {
        // Drag is cleared so the speed holds until Update sees the distance covered and applies
        // 冲刺阻力; the start x is stored for that check.
        是否冲刺 = true;
        底座刚体.drag = 0;
        底座刚体.velocity = new Vector2(冲刺速度 * 攻击方向.x, 0);
        this.冲刺阻力 = 冲刺阻力;
        this.冲刺距离 = 冲刺距离;
        当前冲刺距离 = transform.position.x;
    }
    /// <summary>
    /// 四方向冲刺，向当前方向冲刺一段距离
    /// </summary>
    /// <param name="冲刺距离"></param>
    /// <param name="冲刺速度"></param>
    /// <param name="竖直速度"></param>
    /// <param name="冲刺阻力"></param>
    public void 四面冲刺(float 冲刺距离, float 冲刺速度, float 竖直速度, float 冲刺阻力)
    {
        是否冲刺 = true;
        底座刚体.drag = 0;
        // Vertical speed uses the sign in 攻击方向.y, so it is 0 unless the last turn saw vertical
        // input.
        底座刚体.velocity = new Vector2(冲刺速度 * 攻击方向.x, 竖直速度 * 攻击方向.y);
        this.冲刺阻力 = 冲刺阻力;
        this.冲刺距离 = 冲刺距离;
        当前冲刺距离 = transform.position.x;
    }
    /// <summary>
    /// 变速启动
    /// </summary>
    /// <param name="速度"></param>
    public void 变速启动(float 速度)
    {
        // Only stores the speed; Update clears it as soon as the character is hit.
        是否变速 = true;
        变速速度 = 速度;
    }
    /// <summary>
    /// 变速解除
    /// </summary>
    public void 变速解除()
    {
        是否变速 = false;
        变速速度 = 0;
    }
    /// <summary>
    /// 角色起跳，给定跳跃高度，给定下落速度，下降至地面终止
    /// </summary>
    /// <param name="高度"></param>
    /// <param name="速度"></param>
    /// <param name="加速度"></param>
    protected void 起跳(float 高度, float 速度, float 加速度)
    {
        角色位置.Translate(0, 0.1f, 0); //微小的向上位移，可同时用于弹地
        // Jump state read by 浮空下落 and Update: height limit, start y, initial upward speed and
        // per-second change.
        跳跃高度 = 高度;
        当前跳跃高度 = transform.position.y;
        是否跳跃 = true;
        下落速度 = 速度;
        跳跃加速度 = 加速度;
    }
    /// <summary>
    /// 强制落地
    /// </summary>
    protected void 落地()
    {
        // Cancels any jump and pins the sprite onto the base.
        是否跳跃 = false;
        下落速度 = 0;
        跳跃加速度 = 0;
        角色位置.position = 底座控制.transform.position;
    }
    /// <summary>
    /// 滞空
    /// </summary>
    protected void 滞空(float a)
    {
        // Holds the sprite a units above the base: 是否跳跃 stays true with zero speed and change, so
        // 浮空下落 moves it nowhere until the jump is ended.
        跳跃加速度 = 0;
        下落速度 = 0;
        是否跳跃 = true;
        角色位置.position = 底座位置.position + new Vector3(0, a, 0);
    }
    /// <summary>
    /// 追踪最近的敌方
    /// </summary>
    public Character 追踪最近敌方()
    {
        // Returns the opposing character nearest on x within 100 units, or null when none
        // qualifies or 角色归属 is neither side; 是否死亡 is not checked.
        float 对敌追踪距离 = 100;
        Character 对敌追踪角色 = null;
        if (角色归属 == "己方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "敌方" && Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x) <= 对敌追踪距离)
                {
                    对敌追踪距离 = Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x);
                    对敌追踪角色 = Points[i];
                }
            }
            return 对敌追踪角色;
        }
        else if (角色归属 == "敌方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "己方" && Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x) <= 对敌追踪距离)
                {
                    对敌追踪距离 = Mathf.Abs(Points[i].底座位置.position.x - 底座位置.position.x);
                    对敌追踪角色 = Points[i];
                }
            }
            return 对敌追踪角色;
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// 追踪范围内的敌人，追踪一个单独的角色
    /// </summary>
    public void 追踪范围内敌方(float 追踪x, float 追踪y)
    {
        // Finds the nearest opposing base by straight-line distance within 100, then snaps this
        // base onto it only if it lies within 追踪x horizontally and 追踪y vertically.
        float 对敌追踪距离 = 100;
        Vector2 对敌追踪位置 = new Vector2(0, 0);
        Character[] Points = null;
        if (角色归属 == "己方")
        {
            try
            {
                Points = FindObjectsOfType<Character>();
            }
            finally
            {
                if (Points != null)
                {
                    var counts = Points.Count();
                    for (var i = 0; i < counts; i++)
                    {
                        if (Points[i].角色归属 == "敌方" && Vector2.Distance(Points[i].底座位置.position, 底座位置.transform.position) <= 对敌追踪距离)
                        {
                            对敌追踪距离 = Vector2.Distance(Points[i].底座位置.position, 底座位置.transform.position);
                            对敌追踪位置 = Points[i].底座位置.position;
                        }
                    }
                    if (Mathf.Abs(对敌追踪位置.x - 底座位置.transform.position.x) <= 追踪x && Mathf.Abs(对敌追踪位置.y - 底座位置.transform.position.y) <= 追踪y)
                    {
                        底座位置.transform.position = 对敌追踪位置;
                    }
                }
            }
        }
        else if (角色归属 == "敌方")
        {
            try
            {
                Points = FindObjectsOfType<Character>();
            }
            finally
            {
                if (Points != null)
                {
                    var counts = Points.Count();
                    for (var i = 0; i < counts; i++)
                    {
                        if (Points[i].角色归属 == "己方" && Vector2.Distance(Points[i].底座位置.position, 底座位置.transform.position) <= 对敌追踪距离)
                        {
                            对敌追踪距离 = Vector2.Distance(Points[i].底座位置.position, 底座位置.transform.position);
                            对敌追踪位置 = Points[i].底座位置.position;
                        }
                    }
                    if (Mathf.Abs(对敌追踪位置.x - 底座位置.transform.position.x) <= 追踪x && Mathf.Abs(对敌追踪位置.y - 底座位置.transform.position.y) <= 追踪y)
                    {
                        底座位置.transform.position = 对敌追踪位置;
                    }
                }
            }
        }
    }
    //以下为动画事件适合功能
    /// <summary>
    /// 摘要:动画结束事件
    /// </summary>
    public void 攻击结束()
    {
        // Animation event at a clip's end, ignored during the 0.1 s after a stage change;
        // otherwise all windows close and armour falls back to 3 for a shield, 2 for other armour,
        // or 0.
        移动可接 = false;
        if (攻击状态 != "无" && 攻击转阶段保护计时 <= 0)
        {
            普攻可接 = false;
            一技能可接 = false;
            二技能可接 = false;
            组合技可接 = false;
            奥义可接 = false;
            秘卷通灵可接 = false;
            if (是否霸体 == true)
            {
                if (是否护盾 == true)
                {
                    霸体等级 = 3;
                }
                else
                {
                    霸体等级 = 2;
                }
            }
            else
            {
                霸体等级 = 0;
            }
            攻击状态 = "无";
        }
    }
    /// <summary>
    /// 摘要:解除受击状态，变为无，非动画事件
    /// </summary>
    public void 起身()
    {
        // Called from 动画帧检测 when the stand-up clip finishes; it also clears the 起身 attack state
        // set by 躺地结束.
        攻击状态 = "无";
        受击状态 = "无";
    }
    /// <summary>
    /// 摘要:解除受击状态，变为无，非动画事件
    /// </summary>
    public void 躺地结束()
    {
        // One invincibility layer on the 1.8 s timer and all motion stopped; 攻击状态 is set to 起身 so
        // actions that need a free state stay blocked until 起身 runs, and the protection values
        // reset for the next combo.
        无敌层数 = 1;
        是否无敌 = true;
        是否吸附 = false;
        是否冲刺 = false;
        是否跳跃 = false;
        底座刚体.drag = 0;
        底座刚体.velocity = Vector2.zero;
        替身无敌计时 = 1.8f;
        攻击状态 = "起身";
        受击状态 = "无";
        普攻可接 = false;
        是否吸附 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
        是否首次击飞 = true;
        是否可弹地 = true;
        浮空保护值 = 0;
        扫地保护值 = 0;
        浮空保护等级 = 0;
        战斗通用事件.Instance.保护值UI更新(角色归属, 浮空保护等级);
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇一技能可接(int a)
    {
        // Animation events pass an int, so any nonzero value opens the window and 0 closes it.
        一技能可接 = a != 0;
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇双技能可接(int a)
    {
        一技能可接 = a != 0;
        二技能可接 = a != 0;
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇二技能可接(int a)
    {
        二技能可接 = a != 0;
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇奥义可接(int a)
    {
        奥义可接 = a != 0;
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇秘卷通灵可接(int a)
    {
        秘卷通灵可接 = a != 0;
    }
    public void 后摇移动可接(int a)
    {
        // Only opens the window, and never within the 0.1 s stage protection; 移动取消后摇, 攻击结束 or a
        // new stage closes it.
        if (a == 1)
        {
            if (攻击转阶段保护计时 <= 0)
            {
                移动可接 = true;
            }
        }
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 后摇可接(int a)
    {
        一技能可接 = a != 0;
        二技能可接 = a != 0;
        秘卷通灵可接 = a != 0;
        奥义可接 = a != 0;
    }
    /// <summary>
    /// 摘要:动画事件。改变是否可接状态
    /// </summary>
    /// <param name="a"></param>
    public void 前摇组合技可接(int a)
    {
        组合技可接 = a != 0;
    }
    public void 普攻下一段可接(int a)
    {
        普攻可接 = a != 0;
    }
    /// <summary>
    /// 时停
    /// </summary>
    /// <param name="时停时间"></param>
    public void 时停(float 时停时间)
    {
        // Freezes every character of the other side by zeroing their animator speed and setting
        // their own timer, and starts the global time stop; the caller's side keeps moving.
        if (角色归属 == "己方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "敌方")
                {
                    Points[i].是否时停 = true;
                    Points[i].角色动画.speed = 0;
                    Points[i].时停计时 = 时停时间;
                }
            }
        }
        else if (角色归属 == "敌方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "己方")
                {
                    Points[i].是否时停 = true;
                    Points[i].角色动画.speed = 0;
                    Points[i].时停计时 = 时停时间;
                }
            }
        }
    }
    /// <summary>
    /// 时停，内置停帧
    /// </summary>
    /// <param name="时停时间"></param>
    /// <param name="停帧时间"></param>
    public void 时停(float 时停时间, float 停帧时间)
    {
        if (角色归属 == "己方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "敌方")
                {
                    Points[i].是否时停 = true;
                    Points[i].角色动画.speed = 0;
                    // Opponents stay frozen past the global timer by 停帧时间, so 1 + 0.2 keeps them
                    // still for 1.2 s.
                    Points[i].时停计时 = 时停时间 + 停帧时间;
                }
            }
        }
        else if (角色归属 == "敌方")
        {
            Character[] Points = FindObjectsOfType<Character>();
            var counts = Points.Count();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (var i = 0; i < counts; i++)
            {
                if (Points[i].角色归属 == "己方")
                {
                    Points[i].是否时停 = true;
                    Points[i].角色动画.speed = 0;
                    Points[i].时停计时 = 时停时间 + 停帧时间;
                }
            }
        }
    }
    /// <summary>
    /// 时缓，时缓时间为现实时间
    /// </summary>
    /// <param name="时缓尺度"></param>
    /// <param name="时缓时间"></param>
    public void 时缓(float 时缓尺度, float 时缓时间)
    {
        // Changes Unity's global time scale and stores 时缓时间 × 时缓尺度, so 2 s at 0.5 stores 1.
        UnityEngine.Time.timeScale = 时缓尺度;
        战斗通用事件.Instance.时缓计时 = 时缓时间 * 时缓尺度;
        战斗通用事件.Instance.时间缓速 = true;
        战斗通用事件.Instance.时缓尺度 = 时缓尺度;
    }
    //以下为受击事件函数
    /// <summary>
    /// 伤害结算函数，输入未计算暴击的伤害，暴击率，暴击倍率，额外增益
    /// </summary>
    /// <param name="伤害值"></param>
    /// <param name="暴击率"></param>
    /// <param name="暴击倍率"></param>
    /// <param name="额外加成"></param>
    public void 伤害结算(int 伤害值, float 暴击率, float 暴击倍率, float 额外加成)
    {
        // Damage applies only to a living character while the fight is on.
        if (受击状态 != "死亡" && 当前血量 > 0 && 战斗通用事件.Instance.是否战斗状态 == true)
        {
            // Integer roll of 0 to 99 compared with <=, so 暴击率 10 passes on the values 0 through
            // 10.
            if (Mathf.Floor(UnityEngine.Random.Range(0, 100)) <= 暴击率)
            {
                // Base × crit multiplier × bonus factor × (1 − 免伤率) ÷ 防御力, truncated: 100 × 1.5 ×
                // 1.2 × 0.5 ÷ 2 gives 45. The bonus factor is clamped to 0–99, so a bonus of -1 or
                // less deals nothing.
                int 实际控制伤害 = (int)(伤害值 * 暴击倍率 * Mathf.Clamp(1 + 额外加成, 0, 99) * (1 - 免伤率) / 防御力);
                // Combo protection grows by the final damage before health is reduced.
                保护值更新(实际控制伤害);
                当前血量 = 当前血量 - 实际控制伤害;
                战斗通用事件.Instance.生成伤害跳字(实际控制伤害, new Vector2(角色位置.transform.position.x, 角色位置.transform.position.y + 3.5f), 角色归属, true);
            }
            else
            {

                int 实际控制伤害 = (int)(伤害值 * Mathf.Clamp(1 + 额外加成, 0, 99) * (1 - 免伤率) / 防御力);
                保护值更新(实际控制伤害);
                当前血量 = 当前血量 - 实际控制伤害;
                // Normal hits get a random offset on the number popup, while crits sit centred
                // above the sprite.
                战斗通用事件.Instance.生成伤害跳字(实际控制伤害, new Vector2(角色位置.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 角色位置.transform.position.y + 3.5f + UnityEngine.Random.Range(-0.5f, 0.5f)), 角色归属, false);
            }
            战斗通用事件.Instance.显示UI更新();
        }
    }
    /// <summary>
    /// 格挡结算
    /// </summary>
    public void 格挡结算()
    {
        // Each blocked hit uses one charge, plays the block sound and effect and ends the block on
        // the last charge; the 受击事件 hook runs either way.
        if (格挡次数 > 0 && 是否格挡)
        {
            格挡次数 -= 1;
            音频管理脚本.Instance.播放音频(Resources.Load<AudioClip>("通用格挡音效"), 1f);
            生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 角色位置.position.y + 2.5f), new Vector2(1, 1), (int)攻击方向.x, "格挡触发", "跟随角色", this, "顶特效层");
            if (格挡次数 <= 0)
            {
                格挡解除();
            }
        }
        受击事件();
    }
    public virtual void 受击事件()
    {

    }
    /// <summary>
    /// 恢复角色血量
    /// </summary>
    /// <param name="恢复值"></param>
    public void 血量回复(int 恢复值)
    {
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            // Adds with no cap here; 状态维护 trims any excess on its next pass.
            当前血量 += 恢复值;
            战斗通用事件.Instance.生成恢复跳字(恢复值, new Vector2(角色位置.transform.position.x, 角色位置.transform.position.y + 3.5f));
            显示UI脚本.Instance.状态UI更新();
        }
    }
    /// <summary>
    /// 改变奥义点
    /// </summary>
    /// <param name="变动值"></param>
    public void 奥义点变动(int 变动值)
    {
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            // Clamped to 0..总奥义点数, so -2 from 1 leaves 0.
            当前奥义点数 = Mathf.Clamp(当前奥义点数 + 变动值, 0, 总奥义点数);
            显示UI脚本.Instance.状态UI更新();
        }
    }
    /// <summary>
    /// 浮空保护计算
    /// </summary>
    private void 保护值更新(int 伤害值)
    {
        // Air damage counts while launched or when grabbed more than 0.1 above the base; ground
        // damage counts while lying.
        if (受击状态 == "浮空" || (受击状态 == "抓取" && 浮空高度 > 0.1f))
        {
            浮空保护值 += 伤害值;
        }
        if (受击状态 == "躺地")
        {
            扫地保护值 += 伤害值;
        }
        // Level is whole tenths of max health taken in the air: 2500 of 10000 gives 2 and gravity
        // -30, so longer combos fall faster and stop bouncing.
        浮空保护等级 = Mathf.FloorToInt(10f * 浮空保护值 / 总血量);
        下落加速度 = -(28f + 浮空保护等级 * 1f);
        战斗通用事件.Instance.保护值UI更新(角色归属, 浮空保护等级);
    }
    /// <summary>
    /// 直接伤害结算，无额度计算
    /// </summary>
    /// <param name="伤害值"></param>
    /// <param name="暴击率"></param>
    /// <param name="暴击倍率"></param>
    public void 直接伤害结算(int 伤害值, float 暴击率, float 暴击倍率)
    {

    }
    //------------------------------------------
    /// <summary>
    /// 吸附函数，给予吸附类型，吸附计时，和位置，每帧校正，允许反复刷新
    /// </summary>
    /// <param name="攻击强度"></param>
    /// <param name="吸附类型"></param>
    /// <param name="吸附水平位置"></param>
    /// <param name="吸附竖直位置"></param>
    /// <param name="吸附计时"></param>
    /// <param name="吸附速度"></param>
    public void 吸附(int 攻击强度, string 吸附类型, float 吸附水平位置, float 吸附竖直位置, float 吸附计时, float 吸附速度)
    {
        // Only when the strength reaches the armour level; a new call overwrites target, speed and
        // timer, and other type strings do nothing.
        if (攻击强度 >= 霸体等级 && 吸附类型 != "暂无")
        {
            if (吸附类型 == "水平吸附")
            {
                // Horizontal suction keeps the current base y, so only x changes.
                吸附目标位置 = new Vector3(吸附水平位置, 底座位置.transform.position.y, 0); //水平吸附
                this.吸附速度 = 吸附速度;
                this.吸附计时 = 吸附计时;
                是否吸附 = true;
            }
            else if (吸附类型 == "中心吸附")
            {
                吸附目标位置 = new Vector3(吸附水平位置, 吸附竖直位置, 0);
                this.吸附计时 = 吸附计时;
                this.吸附速度 = 吸附速度;
                是否吸附 = true;
            }
        }
    }
    /// <summary>
    /// 速度方向可取反，击退速度可负数，停止击退时击退强度>=0可解除冲刺
    /// </summary>
    /// <param name="击退类型"></param>
    /// <param name="击退强度"></param>
    /// <param name="击退方向"></param>
    /// <param name="击退速度"></param>
    public void 击退(string 击退类型, int 击退强度, int 击退方向, float 击退速度, float 击退阻力)
    {
        if (击退类型 == "水平击退")
        {
            // Knockback lands only when its strength reaches the armour level.
            if (击退强度 >= 霸体等级)
            {
                底座刚体.velocity = new Vector2(击退方向 * 1f, 0);
                底座刚体.drag = 0;
                if (是否时停)
                {
                    // The push is flagged as a dash so Update clears it once the rigidbody stops;
                    // while frozen, velocity is zeroed and the push saved in 击退存储速度 for 计时轮循.
                    是否冲刺 = true;
                    // Airborne victims get 80% of the drag, so a drag of 5 becomes 4 and they
                    // slide further.
                    if (受击状态 != "浮空")
                    {
                        底座刚体.drag = 击退阻力;
                    }
                    else
                    {
                        底座刚体.drag = 击退阻力 * 0.8f;
                    }
                    底座刚体.velocity = Vector2.zero;
                    击退存储速度 = new Vector2(击退速度 * 击退方向, 0);
                }
                else
                {
                    是否冲刺 = true;
                    if (受击状态 != "浮空")
                    {
                        底座刚体.drag = 击退阻力;
                    }
                    else
                    {
                        底座刚体.drag = 击退阻力 * 0.8f;
                    }
                    底座刚体.velocity = new Vector2(击退速度 * 击退方向, 0);
                }
            }
        }
        else if (击退类型 == "停止")
        {
            if (击退强度 >= 霸体等级)
            {
                // Cancels the dash flag, drag, velocity and any stored push at once.
                是否冲刺 = false;
                底座刚体.drag = 0;
                底座刚体.velocity = Vector2.zero;
                击退存储速度 = Vector2.zero;
            }
        }
    }
    //------------------------------------------
    /// <summary>
    /// 打击卡肉
    /// </summary>
    /// <param name="卡肉时间"></param>
    public void 卡肉(float 卡肉时间)
    {
        // Starts a hit stop on this character, or lengthens one already running only when the new
        // time is longer, so 0.1 after 0.3 keeps 0.3.
        if (是否时停 == false)
        {
            是否时停 = true;
            角色动画.speed = 0;
            时停计时 = 卡肉时间;
        }
        else
        {
            if (卡肉时间 > 时停计时)
            {
                时停计时 = 卡肉时间;
            }
        }
    }
    /// <summary>
    /// 自身卡肉等价于动画暂停
    /// </summary>
    /// <param name="自身卡肉时间"></param>
    public void 自身卡肉(float 自身卡肉时间)
    {
        if (自身卡肉时间 > 0)
        {
            // Pauses only the animator through a coroutine that sets speed back to 1 at the end.
            StartCoroutine(自身动画暂停(自身卡肉时间));
        }
    }
    /// <summary>
    /// 僵直函数，击倒，僵直不会打断站立
    /// </summary>
    /// <param name="攻击强度"></param>
    /// <param name="僵直时间"></param>
    /// <param name="受击动作"></param>
    public void 僵直(int 攻击强度, float 僵直时间, string 受击动作 = "地面受击1")
    {
        // Any stun clears 是否可起立; a time of zero or less changes nothing else.
        if (是否可起立 == true)
        {
            是否可起立 = false;
        }
        if (僵直时间 > 0)
        {
            if (攻击强度 >= 霸体等级)
            {
                僵直计时 = 僵直时间;
                受击状态 = "僵直";
                角色动画.Play(受击动作);
            }
        }
    }
    /// <summary>
    /// 击飞可用于所有攻击状态
    /// </summary>
    /// <param name="攻击强度"></param>
    /// <param name="击飞力度"></param>
    /// <param name="受击动作"></param>
    public void 击飞(int 攻击强度, float 击飞力度, string 受击动作)
    {
        if (是否可起立 && 受击状态 != "抓取")
        {
            是否可起立 = false;
        }
        // The sprite jumps up by force/10 (force 20 lifts 2 units) and starts rising at the force
        // in units per second, with the bounce allowed again.
        if (攻击强度 >= 霸体等级)
        {
            受击状态 = "浮空";
            是否可弹地 = true;
            角色动画.Play(受击动作);
            角色位置.position = new Vector3(角色位置.position.x, 角色位置.position.y + 击飞力度 / 10f, 角色位置.position.z);
            下落速度 = 击飞力度;
            // Health at a combo's first launch is kept for the lying-time rule until 替身 or 躺地结束
            // resets the flag.
            if (是否首次击飞)
            {
                首次击飞时血量 = 当前血量;
                是否首次击飞 = false;
            }
        }
    }
    /// <summary>
    /// 浮空用于带硬直的攻击
    /// </summary>
    /// <param name="浮空高度"></param>
    /// <param name="受击动作"></param>
    public void 浮空(int 攻击强度, float 浮空高度, string 受击动作)
    {
        if (是否可起立)
        {
            是否可起立 = false;
        }
        if (攻击强度 >= 霸体等级)
        {
            受击状态 = "浮空";
            是否可弹地 = true;
            角色动画.Play(受击动作);
            // Places the sprite exactly 浮空高度 above the base with no speed, so it drops from there
            // under 下落加速度.
            角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y + 浮空高度, 角色位置.position.z);
            下落速度 = 0;
            if (是否首次击飞)
            {
                首次击飞时血量 = 当前血量;
                是否首次击飞 = false;
            }
        }
    }
    /// <summary>
    /// 抓取函数,标志存储，各类标志位说明：空，绑定，暗杀，魔法,可抓对地,可个抓对地,可以不抓对地
    /// </summary>
    /// <param name="抓取高度"></param>
    /// <param name="受击动作"></param>
    /// <param name="抓取时间"></param>
    /// <param name="抓取标志"></param>
    /// <param name="抓取方向"></param>
    public void 抓取(float 抓取高度, string 受击动作, float 抓取时间, string 抓取标志, int 抓取方向)
    {
        // Grabs ignore strength and land at armour level 2 or below; the victim turns so 攻击方向.x is
        // the negative of 抓取方向.
        if (霸体等级 <= 2 && 抓取时间 > 0)
        {
            // Clears any follow grab so 浮空下落 stops pinning the victim to a previous grabber.
            跟随抓取计时 = 0;
            抓取计时 = 抓取时间;
            受击状态 = "抓取";
            是否可起立 = true;
            this.抓取标志 = 抓取标志;
            是否可弹地 = true;
            角色动画.Play(受击动作);
            角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y + 抓取高度, 角色位置.position.z);
            if (抓取方向 == 1)
            {
                攻击方向.x = -1;
                transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else if (抓取方向 == -1)
            {
                攻击方向.x = 1;
                transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            下落速度 = 0;
        }
    }
    /// <summary>
    /// 抓取跟随函数,标志存储
    /// </summary>
    /// <param name="抓取绑定对象"></param>
    /// <param name="受击动作"></param>
    /// <param name="抓取时间"></param>
    /// <param name="抓取标志"></param>
    /// <param name="抓取方向"></param>
    /// <param name="抓取位置"></param>
    public void 跟随抓取(Character 抓取绑定对象, string 受击动作, float 抓取时间, string 抓取标志, int 抓取方向, Vector2 抓取位置)
    {
        if (霸体等级 <= 2 && 抓取时间 > 0)
        {
            // Position is set now and pinned again each frame in 浮空下落 while 跟随抓取计时 lasts.
            跟随抓取绑定对象 = 抓取绑定对象;
            this.跟随抓取位置 = 抓取位置;
            抓取计时 = 抓取时间;
            跟随抓取计时 = 抓取时间 - 0.05f; //差0.05s，延后一点解除
            受击状态 = "抓取";
            是否可起立 = true;
            this.抓取标志 = 抓取标志;
            是否可弹地 = true;
            角色动画.Play(受击动作);
            // The base takes the grabber's base height, while the sprite takes the grabber's
            // sprite height plus the offset.
            底座位置.position = new Vector2(跟随抓取绑定对象.角色位置.position.x + 抓取位置.x, 跟随抓取绑定对象.底座位置.position.y);
            角色位置.position = new Vector2(跟随抓取绑定对象.角色位置.position.x + 抓取位置.x, 跟随抓取绑定对象.角色位置.position.y + 抓取位置.y);
            if (抓取方向 == 1)
            {
                攻击方向.x = -1;
                transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else if (抓取方向 == -1)
            {
                攻击方向.x = 1;
                transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            下落速度 = 0;
        }
    }

    //以下为动画特效生成模块
    /// <summary>
    /// 命中滤镜启动
    /// </summary>
    /// <param name="time"></param>
    public void 命中滤镜(float time)
    {
        // Only schedules the reset of _FlashAmount and _FlashColor on the sprite's material; this
        // method does not set the flash.
        StartCoroutine(滤镜结束(time));
    }
    /// <summary>
    /// 命中回调，覆写
    /// </summary>
    /// <param name="回调效果"></param>
    public virtual void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {

    }
    /// <summary>
    /// 抓取回调，覆写
    /// </summary>
    /// <param name="回调效果"></param>
    public virtual void 抓取回调(string 回调效果, Character 绑定角色 = null, Character 命中目标 = null)
    {

    }
    //----------------------------------------
    /// <summary>
    /// 普通攻击框生成函数，包括移动和瞬移
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="跟随类型"></param>
    /// <param name="说明"></param>
    /// <param name="绑定角色"></param>
    /// <param name="持续时间"></param>
    /// <param name="攻击伤害"></param>
    /// <param name="攻击强度"></param>
    /// <param name="给豆类型"></param>
    /// <param name="对浮空效果"></param>
    /// <param name="对浮空参数"></param>
    /// <param name="对浮空受击动作"></param>
    /// <param name="对站立效果"></param>
    /// <param name="对站立参数"></param>
    /// <param name="对站立受击动作"></param>
    /// <param name="对躺地效果"></param>
    /// <param name="对躺地参数"></param>
    /// <param name="对躺地受击动作"></param>
    /// <param name="对抓取效果"></param>
    /// <param name="对抓取参数"></param>
    /// <param name="对抓取受击动作"></param>
    /// <param name="破抓标志"></param>
    /// <param name="击退效果"></param>
    /// <param name="击退强度"></param>
    /// <param name="击退方向"></param>
    /// <param name="击退速度"></param>
    /// <param name="击退阻力"></param>
    /// <param name="吸附效果"></param>
    /// <param name="吸附水平位置"></param>
    /// <param name="吸附时间"></param>
    /// <param name="吸附速度"></param>
    /// <param name="卡肉时间"></param>
    /// <param name="自身卡肉时间"></param>
    /// <param name="抖动类型"></param>
    /// <param name="抖动参数"></param>
    /// <param name="命中音效索引"></param>
    /// <param name="命中特效类型"></param>
    /// <param name="命中特效参数"></param>
    /// <param name="命中滤镜"></param>
    /// <param name="命中回调"></param>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间 ,int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜 = "暂无", string 命中回调 = "暂无", object 预留参数 = null)
    {
        // Passes the arguments straight to 战斗通用事件 and returns the box it creates.
        return 战斗通用事件.Instance.生成攻击框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
    }
    /// <summary>
    /// 抓取框生成函数
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="跟随类型"></param>
    /// <param name="说明"></param>
    /// <param name="绑定角色"></param>
    /// <param name="持续时间"></param>    
    /// <param name="攻击伤害"></param>
    /// <param name="攻击强度"></param>
    /// <param name="给豆类型"></param>
    /// <param name="抓取是否对地"></param>
    /// <param name="抓取标志"></param>
    /// <param name="对抓取效果"></param>
    /// <param name="抓取高度"></param>
    /// <param name="对抓取受击动作"></param>
    /// <param name="抓取时间"></param>
    /// <param name="破抓标志"></param>
    /// <param name="抓取水平偏移"></param>
    /// <param name="击退效果"></param>
    /// <param name="击退强度"></param>
    /// <param name="击退方向"></param>
    /// <param name="击退速度"></param>
    /// <param name="击退阻力"></param>
    /// <param name="卡肉时间"></param>
    /// <param name="自身卡肉时间"></param>
    /// <param name="抖动类型"></param>
    /// <param name="抖动参数"></param>
    /// <param name="命中音效索引"></param>
    /// <param name="命中特效类型"></param>
    /// <param name="命中特效参数"></param>
    /// <param name="命中滤镜"></param>
    /// <param name="命中回调"></param>
    /// <param name="抓取回调"></param>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间 , int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调 = "暂无")
    {
        return 战斗通用事件.Instance.生成抓取框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
    }
    /// <summary>
    /// 墙体框生成函数
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="跟随类型"></param>
    /// <param name="说明"></param>
    /// <param name="绑定角色"></param>
    /// <param name="持续时间"></param>
    /// <param name="攻击伤害"></param>
    /// <param name="攻击强度"></param>
    /// <param name="击飞力度"></param>
    /// <param name="击退效果"></param>
    /// <param name="击退强度"></param>
    /// <param name="击退方向"></param>
    /// <param name="击退速度"></param>
    /// <param name="击退阻力"></param>
    /// <param name="卡肉时间"></param>
    /// <param name="抖动类型"></param>
    /// <param name="抖动参数"></param>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间 , int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        战斗通用事件.Instance.生成墙体框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 墙体类型, 对空范围, 持续时间, 攻击伤害, 攻击强度, 击飞力度, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 抖动类型, 抖动参数);
    }
    /// <summary>
    /// 墙体框生成函数，带墙体归属参数
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="跟随类型"></param>
    /// <param name="说明"></param>
    /// <param name="绑定角色"></param>
    /// <param name="持续时间"></param>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, string 墙体归属, float[] 对空范围, float 持续时间)
    {
        战斗通用事件.Instance.生成墙体框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 墙体类型, 墙体归属, 对空范围, 持续时间);
    }
    /// <summary>
    /// 纯特效生成函数
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="生成大小"></param>
    /// <param name="水平方向"></param>
    /// <param name="动画"></param>
    /// <param name="跟随类型"></param>
    /// <param name="绑定角色"></param>
    /// <param name="图层"></param>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层 = "顶特效层")
    {
        return 战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色, 图层);
    }
    /// <summary>
    /// 纯特效生成函数,带消失时间
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="生成大小"></param>
    /// <param name="水平方向"></param>
    /// <param name="动画"></param>
    /// <param name="跟随类型"></param>
    /// <param name="绑定角色"></param>
    /// <param name="图层"></param>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, string 图层, float 消失时间)
    {
        return 战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色, 图层, 消失时间);
    }
    /// <summary>
    /// 攻击特效生成函数，从对象池取出
    /// </summary>
    /// <param name="生成位置"></param>
    /// <param name="生成大小"></param>
    /// <param name="水平方向"></param>
    /// <param name="动画"></param>
    /// <param name="绑定角色"></param>
    /// <param name="归属"></param>
    public GameObject 生成攻击特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, Character 绑定角色, string 归属, string 特殊功能 = "暂无", int 特殊序号 = 0)
    {
        // Takes an instance from ObjectPool, initialises the child 攻击特效脚本 with owner and side,
        // places it at z 0, plays the clip and multiplies its current scale by 生成大小.
        GameObject 效果 = ObjectPool.Instance.GetObject(特效);
        效果.GetComponentInChildren<攻击特效脚本>().初始化(绑定角色, 归属, 水平方向, 特殊功能, 特殊序号);
        效果.transform.position = new Vector3(生成位置.x, 生成位置.y, 0);
        效果.GetComponentInChildren<Animator>().Play(动画);
        效果.transform.localScale = new Vector3(效果.transform.localScale.x * 生成大小.x, 效果.transform.localScale.y * 生成大小.y, 1);
        // Direction values other than 1 and -1 leave the rotation as it was.
        if (水平方向 == -1)
        {
            效果.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (水平方向 == 1)
        {
            效果.transform.rotation = new Quaternion(0, 0, 0, 0);
        }
        return 效果;
    }
    /// <summary>
    /// 动画事件,覆写
    /// </summary>
    /// <param name="触发帧"></param>
    public virtual void A动画事件(int 触发帧)
    {

    }
    /// <summary>
    /// 音效播放函数
    /// </summary>
    /// <param name="音频索引"></param>
    public void 播放音效(int 音频索引)
    {
        // A call with a single int binds to this overload, since C# prefers the candidate that
        // needs no default arguments; the index is checked only against the list size.
        if(角色音频.Count()>音频索引)
        {
            音频管理脚本.Instance.播放音频(角色音频[音频索引], 1f);
        }
    }
    /// <summary>
    /// 音效播放函数,指定音量
    /// </summary>
    /// <param name="音频索引"></param>
    public void 播放音效(int 音频索引, float 音量 = 1f)
    {
        if (角色音频.Count() > 音频索引)
        {
            音频管理脚本.Instance.播放音频(角色音频[音频索引], 音量);
        }
    }
    /// <summary>
    /// 音效随机播放函数
    /// </summary>
    /// <param name="音频索引"></param>
    /// <param name="音频索引2"></param>
    public void 播放音效(int 音频索引, int 音频索引2, float 音量 = 1f)
    {
        if (角色音频.Count() > 音频索引 && 角色音频.Count() > 音频索引2)
        {
            // Random.Range with ints excludes the top, so 0 and 1 are equally likely.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引], 音量);
            }
            else
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引2], 音量);
            }
        }
    }
    /// <summary>
    /// 音效随机播放函数
    /// </summary>
    /// <param name="音频索引"></param>
    /// <param name="音频索引2"></param>
    public void 播放音效(int 音频索引, int 音频索引2, int 音频索引3, float 音量 = 1f)
    {
        // All three indices must fit the list or nothing plays.
        if (角色音频.Count() > 音频索引 && 角色音频.Count() > 音频索引2 && 角色音频.Count() > 音频索引3)
        {
            int 音频 = UnityEngine.Random.Range(0, 3);
            if (音频 == 0)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引], 音量);
            }
            else if (音频 == 1)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引2], 音量);
            }
            else
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引3], 音量);
            }
        }
    }
    /// <summary>
    /// 音效随机播放函数
    /// </summary>
    /// <param name="音频索引"></param>
    /// <param name="音频索引2"></param>
    public void 播放音效(int 音频索引, int 音频索引2, int 音频索引3, int 音频索引4, float 音量 = 1f)
    {
        if (角色音频.Count() > 音频索引 && 角色音频.Count() > 音频索引2 && 角色音频.Count() > 音频索引3 && 角色音频.Count() > 音频索引4)
        {
            int 音频 = UnityEngine.Random.Range(0, 4);
            if (音频 == 0)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引], 音量);
            }
            else if (音频 == 1)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引2], 音量);
            }
            else if (音频 == 2)
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引3], 音量);
            }
            else
            {
                音频管理脚本.Instance.播放音频(角色音频[音频索引4], 音量);
            }
        }
    }
    //人机函数，通过人机脚本调用
    /// <summary>
    /// 困难人机进攻
    /// </summary>
    public virtual void 困难人机攻击(人机控制脚本 人机)
    {

    }
    /// <summary>
    /// 困难人机追击
    /// </summary>
    public virtual void 困难人机追击(人机控制脚本 人机)
    {

    }
    /// <summary>
    /// 困难人机走位
    /// </summary>
    public virtual void 困难人机走位(人机控制脚本 人机)
    {

    }

    /// <summary>
    /// 角色死亡闪烁
    /// </summary>
    /// <returns></returns>
    IEnumerator 角色死亡闪烁()
    {
        // Blinks the sprite over 4 s in total, then hides sprite and base and destroys the base
        // object.
        yield return new WaitForSeconds(0.5f);
        角色贴图.color = new Color(1, 1, 1, 1f);
        yield return new WaitForSeconds(0.5f);
        角色贴图.color = new Color(1, 1, 1, 0.5f);
        yield return new WaitForSeconds(1f);
        角色贴图.color = new Color(1, 1, 1, 1f);
        yield return new WaitForSeconds(1.5f);
        角色贴图.color = new Color(1, 1, 1, 0f);
        底座控制.底座贴图.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.5f);
        GameObject.Destroy(底座位置.gameObject);
    }
    IEnumerator 自身动画暂停(float time)
    {
        // Speed is set back to 1 when the wait ends, whatever else changed it in the meantime.
        角色动画.speed = 0;
        yield return new WaitForSeconds(time);
        角色动画.speed = 1;
    }
    IEnumerator 滤镜结束(float time)
    {
        // Waits the given time, then turns the flash off and sets its colour to white.
        yield return new WaitForSeconds(time);
        角色贴图.material.SetFloat("_FlashAmount", 0f);
        角色贴图.material.SetColor("_FlashColor", Color.white);
    }
}

/*
 * Base for pooled attack effects. After the pool hands one out, 初始化 sets its owner, side,
 * direction and special data. Each Update then steps any movement started by 水平移动, records the
 * current clip name, and runs two timers: one calls the overridable 特效事件, the other sends the
 * object back to the pool through 对象池销毁. Subclasses override the animation, hit and grab hooks,
 * and the spawn helpers forward to 战斗通用事件.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 攻击特效的基类：从对象池取出后由初始化绑定角色、归属和方向，
/// 提供移动、转阶段、音效，以及带绑定特效的攻击框、抓取框和纯特效生成。
/// </summary>
public class 攻击特效脚本 : MonoBehaviour
{
    [Header("绑定信息")]
    public Character 绑定角色;
    /// <summary>
    /// Movement, teleport and clamping all act on this transform rather than on the script's own.
    /// </summary>
    public GameObject 特效底座;
    public Animator 特效动画;
    /// <summary>
    /// Multiplies every horizontal offset: 1 moves toward +x, -1 toward -x.
    /// </summary>
    public int 攻击方向 = 1;
    public string 归属;
    public string 特殊功能;
    public int 特殊序号;

    [Header("特效资源")]
    public GameObject[] 通用特效预制体;
    public List<AudioClip> 特效音频;

    [Header("特效状态")]
    public bool 是否飞行物;
    public bool 特效限位;
    public string 当前动画名;
    /// <summary>
    /// Set this with 特效事件计时 to fire 特效事件(特效事件效果) once, after that many seconds.
    /// </summary>
    public bool 是否开始特效事件;
    public string 特效事件效果;
    public float 特效事件计时;
    /// <summary>
    /// Set this with 消失计时 to return the object to the pool after that many seconds.
    /// </summary>
    public bool 是否开始消失;
    public float 消失计时;

    /// <summary>
    /// State of the current 水平移动: total distance, distance covered so far, and units per second.
    /// </summary>
    private bool 是否移动;
    private float 移动距离;
    private float 已移动距离;
    private float 移动速度;

    protected virtual void Awake()
    {
        // The first Animator on this object or any child; Update and 特效转阶段 both read it.
        特效动画 = GetComponentInChildren<Animator>();
    }

    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {
        Move();
        // Kept current each frame from the first clip playing on layer 0.
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (是否开始特效事件)
        {
            特效事件计时 -= Time.deltaTime;
            if (特效事件计时 <= 0)
            {
                // The flag is cleared before the call, so an override of 特效事件 can start a new
                // timer without it being cancelled.
                是否开始特效事件 = false;
                特效事件(特效事件效果);
            }
        }
        if (是否开始消失)
        {
            消失计时 -= Time.deltaTime;
            if (消失计时 <= 0)
            {
                是否开始消失 = false;
                对象池销毁();
            }
        }
    }

    /// <summary>
    /// 从对象池取出后初始化，重新开始时不带上一次的移动
    /// </summary>
    public void 初始化(Character 绑定角色, string 归属, int 水平方向, string 特殊功能, int 特殊序号)
    {
        this.绑定角色 = 绑定角色;
        this.归属 = 归属;
        攻击方向 = 水平方向;
        this.特殊功能 = 特殊功能;
        this.特殊序号 = 特殊序号;
        // Drops any movement left from the previous use; the timers are reset in 对象池销毁 instead.
        是否移动 = false;
    }

    /// <summary>
    /// 动画事件,覆写
    /// </summary>
    protected virtual void B动画事件(int 触发帧)
    {

    }

    /// <summary>
    /// 命中回调，覆写
    /// </summary>
    public virtual void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {

    }

    /// <summary>
    /// 抓取回调，覆写
    /// </summary>
    public virtual void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {

    }

    /// <summary>
    /// 特效事件，计时结束后触发，覆写
    /// </summary>
    public virtual void 特效事件(string 效果)
    {

    }

    /// <summary>
    /// 沿攻击方向匀速移动给定距离，距离为0即停下
    /// </summary>
    public void 水平移动(float 距离, float 速度)
    {
        移动距离 = 距离;
        移动速度 = 速度;
        // Progress restarts at zero, so a new call replaces any movement in progress; with 距离 0
        // the first Move step shrinks to 0 and ends it.
        已移动距离 = 0;
        是否移动 = true;
    }

    /// <summary>
    /// 沿攻击方向瞬间位移
    /// </summary>
    public void 水平瞬移(float 距离)
    {
        // Applied at once; if 特效限位 is on, the next Move pulls it back inside the map.
        特效底座.transform.position = 特效底座.transform.position + new Vector3(距离 * 攻击方向, 0, 0);
    }

    /// <summary>
    /// 每帧移动，特效限位时不出地图边缘
    /// </summary>
    public void Move()
    {
        if (是否移动)
        {
            float 步长 = 移动速度 * Time.deltaTime;
            // The last step is cut to land exactly on 移动距离: distance 3 at speed 10 with 0.1 s
            // frames gives steps of 1, 1, 1, stopping on the third since 2 + 1 >= 3.
            if (已移动距离 + 步长 >= 移动距离)
            {
                步长 = 移动距离 - 已移动距离;
                是否移动 = false;
            }
            已移动距离 += 步长;
            特效底座.transform.position = 特效底座.transform.position + new Vector3(步长 * 攻击方向, 0, 0);
        }
        if (特效限位)
        {
            // Runs after the movement step, with no margin.
            特效单次限位(0);
        }
    }

    public void 停止移动()
    {
        是否移动 = false;
    }

    /// <summary>
    /// 把特效拉回地图水平边缘以内，可留边距
    /// </summary>
    public void 特效单次限位()
    {
        特效单次限位(0);
    }

    public void 特效单次限位(float 边距)
    {
        // 地图x轴边缘 holds the left edge at [0] and the right at [1]; 边距 pulls both inward, so 1 on
        // edges -10 and 10 keeps x within -9 to 9.
        float x = Mathf.Clamp(特效底座.transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] + 边距, 战斗通用事件.Instance.地图x轴边缘[1] - 边距);
        特效底座.transform.position = new Vector3(x, 特效底座.transform.position.y, 特效底座.transform.position.z);
    }

    /// <summary>
    /// 特效转阶段，动画为空时在当前动画上跳到指定帧
    /// </summary>
    public void 特效转阶段(string 动画, int 动画帧)
    {
        // An empty name means the clip now playing on layer 0.
        if (动画 == "")
        {
            动画 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        }
        // If no clip in the controller has that name, nothing is played.
        foreach (AnimationClip 动画片段 in 特效动画.runtimeAnimatorController.animationClips)
        {
            if (动画片段.name == 动画)
            {
                //动画同步,frameRate:每秒动画帧,length:动画时长
                float 归一时间 = 动画帧 / 动画片段.frameRate / 动画片段.length;
                // Frame to normalized time: frame 15 of a 30 fps clip lasting 1 s gives 15 / 30 /
                // 1 = 0.5, halfway through.
                特效动画.Play(动画, 0, 归一时间);
                return;
            }
        }
    }

    /// <summary>
    /// 等待给定时间后转阶段
    /// </summary>
    public IEnumerator 动画切换协程(string 动画, int 动画帧, float 时间)
    {
        // Scaled time, so a lower time scale also delays the switch.
        yield return new WaitForSeconds(时间);
        特效转阶段(动画, 动画帧);
    }

    /// <summary>
    /// 播放特效自带的音频
    /// </summary>
    public void 播放音效(int 音频索引, float 音量 = 1f)
    {
        // Indexes past the end of 特效音频 are skipped without sound.
        if (特效音频.Count > 音频索引)
        {
            音频管理脚本.Instance.播放音频(特效音频[音频索引], 音量);
        }
    }

    /// <summary>
    /// 清空本次信息，回到以预制体名加Pool命名的父物体下，放回对象池
    /// </summary>
    public virtual void 对象池销毁()
    {
        // Clears per-use data so a reused instance starts with no pending event, fade-out or
        // movement.
        特殊功能 = "";
        特殊序号 = 0;
        特效事件效果 = "";
        是否开始特效事件 = false;
        特效事件计时 = 0;
        是否开始消失 = false;
        消失计时 = 0;
        是否移动 = false;
        // The parent is found by name: an instance named 火球(Clone) goes under the object named
        // 火球Pool, which has to exist in the scene.
        gameObject.transform.parent = GameObject.Find(gameObject.name.Replace("(Clone)", string.Empty) + "Pool").transform;
        ObjectPool.Instance.PushObject(gameObject);
    }

    /// <summary>
    /// 纯特效生成函数，绑定特效的角色
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, 攻击特效脚本 绑定特效, string 图层)
    {
        // Only the 绑定角色 of 绑定特效 is forwarded, not the effect itself.
        return 战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定特效.绑定角色, 图层);
    }

    /// <summary>
    /// 攻击框生成函数，归属和方向取自绑定特效，跟随底座时跟随特效底座
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数 = 1, string 命中滤镜 = "暂无", string 命中回调 = "暂无")
    {
        // Pure pass-through; when omitted, 命中特效参数 defaults to 1 and 命中滤镜 and 命中回调 to 暂无.
        return 战斗通用事件.Instance.生成攻击框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
    }

    /// <summary>
    /// 抓取框生成函数，归属和方向取自绑定特效，跟随底座时跟随特效底座
    /// </summary>
    public GameObject 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调 = "暂无", string 抓取回调 = "暂无")
    {
        // Unlike 生成攻击框, only the two callbacks have defaults here, so 命中特效参数 and 命中滤镜 must be
        // given.
        return 战斗通用事件.Instance.生成抓取框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
    }
}

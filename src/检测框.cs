/*
 * A timed box that, with wall type 反弹, hits enemy characters entering its trigger while they are
 * airborne or lying. A hit applies damage, combo count, screen shake, sound, hitstop, launch,
 * knockback and a pooled hit effect. Both 初始化 overloads enable the collider and schedule
 * destruction after 持续时间 seconds.
 */
using UnityEngine;



public class 检测框 : MonoBehaviour
{
    [Header("碰撞检测")]
    public string 墙体类型;

    [Header("绑定角色")]
    public Character 绑定角色;
    public 攻击特效脚本 绑定特效;
    public string 归属;
    public string 说明;
    public BoxCollider2D 碰撞组件;
    public float 持续时间;
    [Header("攻击效果")]
    public float[] 对空范围 = new float[2];
    public int 攻击伤害;
    public int 攻击强度;
    public float 击飞力度;
    public string 击退效果;
    public int 击退强度;
    public int 击退方向;
    public float 击退距离;
    public float 击退速度;
    public float 击退阻力;
    public string 吸附效果;
    public float 吸附水平位置;
    public float 卡肉时间;
    public float 自身卡肉时间;
    public string 抖动类型;
    public int 抖动参数;
    public int 命中音效索引;
    public string 命中特效类型;
    public int 命中特效参数;
    public string 命中滤镜;
    public string 命中回调 = "暂无";
    public string 抓取回调 = "暂无";
    [Header("命中特效")]
    public GameObject 弹墙命中特效;
    public AudioClip 弹墙音效;
    public Transform 攻击框位置;

    /// <summary>
    /// Takes 归属 directly and leaves the attack fields at their existing values.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, string 归属, float[] 对空范围, float 持续时间)
    {
        this.说明 = 说明;
        this.归属 = 归属;
        this.绑定角色 = 绑定角色;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        碰撞组件.enabled = true;
        Destroy(gameObject, 持续时间);
    }
    //一次性攻击框实例化
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        this.归属 = 绑定角色.角色归属;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        // Damage is scaled by the character's bonus and truncated: 99 with 伤害加成 0.15 gives 113.85,
        // stored as 113.
        this.攻击伤害 = (int)(攻击伤害 * (1 + 绑定角色.伤害加成));
        this.攻击强度 = 攻击强度;
        this.击飞力度 = 击飞力度;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        this.击退方向 = 击退方向;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.卡肉时间 = 卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        碰撞组件.enabled = true;
        Destroy(gameObject, 持续时间);
    }

    public void 弹墙判定(Character 敌人)
    {
        float 敌人攻击点最上限;
        float 敌人攻击点最下限;

        // Uses 角色体型[1] as body height whatever the target's state.
        敌人攻击点最上限 = 敌人.浮空高度 + 敌人.角色体型[1];
        敌人攻击点最下限 = 敌人.浮空高度;

        if (对空范围[1] >= 敌人攻击点最下限 && 对空范围[0] <= 敌人攻击点最上限)//攻击命中判定
        {
            //根据各个受击状态调用不用的受击接口
            if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
            {
                // Standing or grabbed targets overlap without effect. Damage passes the
                // character's crit rate and multiplier, and 卡肉 runs only for a positive 卡肉时间.
                敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 1);
                显示UI脚本.Instance.连击统计更新(敌人.角色归属);
                战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
                播放命中音效();
                if (卡肉时间 > 0)
                {
                    敌人.卡肉(卡肉时间);
                }
                // The launch uses 攻击强度 and 击飞力度 with the fixed reaction 空中受击1 before knockback
                // applies.
                敌人.击飞(攻击强度, 击飞力度, "空中受击1");
                敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);
                生成命中特效(敌人);
            }

        }
    }
    private void 播放命中音效()
    {
        音频管理脚本.Instance.播放音频(弹墙音效, 1);
    }
    private void 生成命中特效(Character 敌人)
    {

        GameObject 特效 = ObjectPool.Instance.GetObject(弹墙命中特效);
        // Centered on the target, 0.5 above its origin, with a random vertical jitter of up to 0.1
        // either way.
        特效.transform.position = new Vector3(敌人.transform.position.x, 敌人.transform.position.y + 0.5f + Random.Range(-0.1f, 0.1f), 敌人.transform.position.z);
        特效.GetComponent<纯特效脚本>().初始化(null, 特效);
        特效.GetComponent<Animator>().Play("弹墙特效");
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Needs a Character on the other collider or its children, a different 归属, and wall type
        // 反弹; the same Character is looked up again for the call.
        if (other.GetComponentInChildren<Character>() != null && 归属 != other.GetComponentInChildren<Character>().角色归属 && 墙体类型 == "反弹")
        {
            弹墙判定(other.GetComponentInChildren<Character>());
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {

    }
}

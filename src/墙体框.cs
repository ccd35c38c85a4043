/*
 * A timed trigger wall that either bounces or blocks opposing characters. One of the two 初始化
 * overloads must run first. Both store the settings, enable 碰撞组件 and schedule the object's
 * destruction after 持续时间, but only the second fills the hit values that 弹墙判定 uses.
 * OnTriggerEnter2D sends opposing characters that touch a "反弹" wall to 弹墙判定, which hits only
 * airborne or lying targets whose body overlaps 对空范围. OnTriggerStay2D, for a "阻挡" wall, pushes an
 * opposing character's base out past the nearest edge on every contact step, and it stops opposing
 * flying effects that are within the wall's height.
 */
using System.Collections; using System.Collections.Generic; using System.Linq; using UnityEngine; public class 墙体框 : MonoBehaviour
{
[Header("碰撞检测")] public string 墙体类型;
[Header("绑定角色")] public Character 绑定角色;
public 攻击特效脚本 绑定特效;
/// <summary>
/// 归属 is matched against a character's 角色归属 so same-side units pass untouched. 对空范围 is a [low,
/// high] height band, and 弹墙判定 reads indices 0 and 1, so it needs at least two entries.
/// </summary>
public string 归属; public string 说明; public BoxCollider2D 碰撞组件; public float 持续时间; [Header("攻击效果")] public float[] 对空范围 = new float[2];
public string 命中回调 = "暂无"; public string 抓取回调 = "暂无";
/// <summary>
/// Sets no hit values, so 攻击伤害, 击飞力度 and the knockback fields keep whatever they held before. 绑定角色
/// is still read for crit values when a bounce lands, so it must be set.
/// </summary>
public void 初始化(string 说明, Character 绑定角色, string 墙体类型, string 归属, float[] 对空范围, float 持续时间)
{
    this.说明=说明;
    this.归属=归属;
    this.绑定角色=绑定角色;
    this.墙体类型 = 墙体类型;
    this.对空范围 = 对空范围;
    this.持续时间=持续时间;
    碰撞组件.enabled=true;
    Destroy(gameObject,持续时间);
    }
public int 攻击伤害; public int 攻击强度; public float 击飞力度; public string 击退效果; public int 击退强度; public int 击退方向; public float 击退距离; public float 击退速度; public float 击退阻力; public string 吸附效果; public float 吸附水平位置; public float 卡肉时间; public float 自身卡肉时间; public string 抖动类型; public int 抖动参数; public int 命中音效索引; public string 命中特效类型; public int 命中特效参数; public string 命中滤镜;
public void 初始化(string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
{
    this.说明=说明;
    this.绑定角色=绑定角色;
    this.归属=绑定角色.角色归属;
    this.墙体类型 = 墙体类型;
    this.对空范围 = 对空范围;
    this.持续时间=持续时间;
    this.攻击伤害=攻击伤害;
    this.攻击强度=攻击强度;
    this.击飞力度=击飞力度;
    this.击退效果=击退效果;                                                                                //击退效果击退强度击退方向
    this.击退强度=击退强度;
    this.击退方向=击退方向;
    this.击退速度=击退速度;                                                                                //击退速度击退阻力
    this.击退阻力=击退阻力;
    this.卡肉时间=卡肉时间;
    this.抖动类型=抖动类型;
    this.抖动参数=抖动参数;
    碰撞组件.enabled=true;
    Destroy(gameObject,持续时间);
}
[Header("命中特效")] public GameObject 弹墙命中特效; public AudioClip 弹墙音效;
/// <summary>
/// Example: with a band of [0, 2], an enemy at 浮空高度 1.5 with 角色体型[1] of 0.8 has feet at 1.5 and
/// head at 2.3. Since 2 &gt;= 1.5 and 0 &lt;= 2.3, a floating or lying enemy is hit.
/// </summary>
public void 弹墙判定(Character 敌人)
{
    float 敌人头顶 = 敌人.浮空高度 + 敌人.角色体型[1];//计算敌人头顶高度
    float 敌人脚底 = 敌人.浮空高度;
    // A band that overlaps the body anywhere counts.
    if(对空范围[1] >= 敌人脚底 && 对空范围[0] <= 敌人头顶)  
    {
        if(敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
        {
            敌人.伤害结算(攻击伤害 ,绑定角色.暴击率 ,绑定角色.暴击倍率 ,0);
            显示UI脚本.Instance.连击统计更新(敌人.角色归属);
            战斗通用事件.Instance.屏幕抖动(抖动类型,抖动参数);
            播放命中音效();
            if(卡肉时间 > 0)
            { 敌人.卡肉(卡肉时间); };
            敌人.击飞(攻击强度,击飞力度,"空中受击1");
            敌人.击退(击退效果,击退强度,击退方向,击退速度,击退阻力);
            生成命中特效(敌人);
        }
    }
}
public Transform 攻击框位置; void 播放命中音效()
{
    音频管理脚本.Instance.播放音频(弹墙音效, 1f);
}
void 生成命中特效(Character 敌人)
{
    GameObject 新对象; 新对象 = ObjectPool.Instance.GetObject(弹墙命中特效);
    新对象.transform.position = new Vector3(敌人.transform.position.x,敌人.transform.position.y + 0.5f + 1 * UnityEngine.Random.Range(-0.1f,0.1f),敌人.transform.position.z);
    新对象.GetComponent<纯特效脚本>().初始化(null,新对象);
    新对象.GetComponent<Animator>().Play("弹墙特效");
}
void OnTriggerEnter2D(Collider2D other) //碰撞状态进入
{
    if(other.GetComponentInChildren<Character>() != null && 归属 != other.GetComponentInChildren<Character>().角色归属)//对方为角色
    {
        if(墙体类型 == "反弹")//反弹类型
        {
            弹墙判定(other.GetComponentInChildren<Character>());
        }
    }
}
void OnTriggerStay2D(Collider2D other)//碰撞状态持续
{
    if(墙体类型 ==  "阻挡" && other.GetComponentInChildren<Character>() != null && 归属 != other.GetComponentInChildren<Character>().角色归属 && other.GetComponentInChildren<Character>().受击状态 != "抓取")//对方为角色
    {
        Transform 底座位置 = other.GetComponentInChildren<底座控制脚本>().transform; //撞上怪且墙体类型为阻挡才生效
        // Wall edges come from transform.localScale, so the wall is treated as a unit box scaled
        // to size. If the base's y is within the wall's height, it is pushed sideways to whichever
        // side it is on.
        if(底座位置.position.y <= transform.position.y + transform.localScale.y/2 && 底座位置.position.y >= transform.position.y - transform.localScale.y/2)
        {
            if(底座位置.position.x <= transform.position.x)  //判定是否处于墙壁高度之间，撞上的边界是左侧还是右侧
            {
                // Example: with wall x at 0, scale x of 2 and an other collider 1 wide, x becomes
                // 0 - 1 - 0.5 - 0.1 = -1.6, which leaves a 0.1 gap. z is reset to 0.
                底座位置.position = new Vector3(transform.position.x - transform.localScale.x/2 - other.bounds.size.x/2 - 0.1f,底座位置.position.y,0);
            }
            else
            {
                底座位置.position = new Vector3(transform.position.x + transform.localScale.x/2 + other.bounds.size.x/2 + 0.1f,底座位置.position.y,0);
            }
        }
        // This uses the possibly moved position. After a sideways push, x lies outside the wall's
        // width, so this vertical push only happens when the base was above or below the wall's
        // height span.
        if(底座位置.position.x <= transform.position.x + transform.localScale.x/2 && 底座位置.position.x >= transform.position.x - transform.localScale.x/2)
        {
            if(底座位置.position.y <= transform.position.y)  //判定是否处于墙壁横宽之间，撞上的边界是下侧还是上侧
            {
                底座位置.position = new Vector3(底座位置.position.x,transform.position.y - transform.localScale.y/2 - other.bounds.size.y/2 - 0.1f, 0);
            }
            else
            {
                底座位置.position = new Vector3(底座位置.position.x,transform.position.y + transform.localScale.y/2 + other.bounds.size.y/2 + 0.1f, 0);
            }
        }
    }
    if(墙体类型 ==  "阻挡" && other.GetComponentInChildren<Attack>() != null && 归属 != other.GetComponentInChildren<Attack>().归属 && other.GetComponentInChildren<Attack>().绑定特效 != null && other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)//对方为飞行型特效
    {
        Transform 底座位置 = other.GetComponentInChildren<Attack>().绑定特效.特效底座.transform; //撞上飞行物且墙体类型为阻挡才生效
        if(底座位置.position.y <= transform.position.y + transform.localScale.y/2 && 底座位置.position.y >= transform.position.y - transform.localScale.y/2)
        {
            other.GetComponentInChildren<Attack>().绑定特效.停止移动();
        }
    }
}
}

/*
 * Shared hit logic for attack and grab boxes. The spawner fills the public fields. A trigger
 * contact with an opposing fighter's body collider then calls the overridable 攻击命中判定, which the
 * subclasses route into 通用攻击效果, 抓取攻击效果 or 仅伤害效果. Each of these settles blocking first and stops if
 * the target has turned invincible. It then settles damage and skill points, and finishes with
 * shared feedback steps: combo count, shake, sound, hit stop, knockback, hit effect and flash.
 * Last comes the callback, which goes to the bound effect if there is one, otherwise to the bound
 * character.
 */
using UnityEngine;

/// <summary>
/// 攻击框与抓取框的基类：保存初始化传入的参数，碰到对方角色时调用攻击命中判定，
/// 再通过角色自身的受击接口结算伤害、受击反应和命中反馈。
/// </summary>
public class Attack : MonoBehaviour
{
    [Header("绑定信息")]
    public string 说明;
    /// <summary>
    /// Compared with the target's 角色归属 so a box never hits a fighter of its own side.
    /// </summary>
    public string 归属;
    public Character 绑定角色;
    public 攻击特效脚本 绑定特效;
    public Collider2D 碰撞组件;
    public float 持续时间;
    public float[] 对空范围 = new float[2];

    [Header("伤害")]
    public int 攻击伤害;
    public int 攻击强度;
    public string 给豆类型;
    public float 额外伤害加成;

    [Header("受击效果")]
    public string 对浮空效果;
    public float 对浮空参数;
    public string 对浮空受击动作;
    public string 对站立效果;
    public float 对站立参数;
    public string 对站立受击动作;
    public string 对躺地效果;
    public float 对躺地参数;
    public string 对躺地受击动作;
    public string 对抓取效果;
    public string 对抓取受击动作;
    public string 破抓标志;

    [Header("抓取")]
    public bool 抓取是否对地;
    public string 抓取标志;
    public float 抓取高度;
    public float 抓取时间;
    public float 抓取水平偏移;

    [Header("击退吸附")]
    public string 击退效果;
    public int 击退强度;
    public int 击退方向;
    public float 击退距离;
    public float 击退速度;
    public float 击退阻力;
    public string 吸附效果;
    public float 吸附水平位置;
    public float 吸附距离;
    public float 吸附速度;

    [Header("命中反馈")]
    public float 卡肉时间;
    public float 自身卡肉时间;
    public string 抖动类型;
    public int 抖动参数;
    public int 命中音效索引;
    public string 命中特效类型;
    public int 命中特效参数;
    public string 命中滤镜;
    /// <summary>
    /// Passed as is to the bound effect's or character's 命中回调; 抓取回调 is forwarded the same way after
    /// a grab.
    /// </summary>
    public string 命中回调 = "暂无";
    public string 抓取回调 = "暂无";

    protected virtual void Awake()
    {
        // Cached from the same GameObject; it stays null if the box carries no 2D collider.
        碰撞组件 = GetComponent<Collider2D>();
    }

    /// <summary>
    /// 碰到对方角色的角色碰撞（受击碰撞）时判定命中，同归属和无敌中的角色不受影响
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        Character 敌人 = other.GetComponentInChildren<Character>();
        // Only the target's own body collider counts, so touching any other collider under the
        // same fighter registers no hit.
        if (敌人 != null && other == 敌人.角色碰撞 && 敌人.角色归属 != 归属 && 敌人.是否无敌 == false)
        {
            攻击命中判定(敌人);
        }
    }

    /// <summary>
    /// 命中判定，由攻击框和抓取框覆写
    /// </summary>
    public virtual void 攻击命中判定(Character 敌人)
    {

    }

    /// <summary>
    /// 通用攻击效果：按效果名结算伤害与受击反应，霸体由角色的受击接口按攻击强度判定
    /// 效果：击飞，浮空，僵直，触地（躺地时打成僵直），纯伤害（无受击反应），纯吸附（不结算伤害），检测（只回调），暂无（不生效）
    /// </summary>
    public void 通用攻击效果(Character 敌人, string 效果, float 参数, string 受击动作, int 攻击强度)
    {
        if (效果 == "暂无" || 效果 == "无" || 效果 == "")
        {
            return;
        }
        if (效果 == "检测")
        {
            命中回调处理(敌人);
            return;
        }
        // Runs before the invincibility check so that its outcome decides whether the rest of this
        // hit goes ahead.
        敌人.格挡结算();
        //受击事件里防反成功会进入无敌，此时不再受击
        if (敌人.是否无敌)
        {
            return;
        }
        // "纯吸附" skips damage and the skill point but still gets feedback, the pull and the closing
        // steps; "纯伤害" matches none of the reaction branches below, so it deals damage with no
        // reaction.
        if (效果 != "纯吸附")
        {
            敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 额外伤害加成);
            给豆();
        }
        命中反馈(敌人);
        // 攻击强度 here is the argument, which hides the field of the same name; after the branches
        // every effect that reached this point is pulled using the field 吸附效果, e.g. a box at x 5
        // with 吸附水平位置 -1.5 pulls toward x 3.5.
        if (效果 == "击飞")
        {
            敌人.击飞(攻击强度, 参数, 受击动作);
        }
        else if (效果 == "浮空")
        {
            敌人.浮空(攻击强度, 参数, 受击动作);
        }
        else if (效果 == "僵直" || 效果 == "触地")
        {
            敌人.僵直(攻击强度, 参数, 受击动作);
        }
        //吸附位置以攻击框为中心，水平位置已带攻击方向
        敌人.吸附(攻击强度, 吸附效果, transform.position.x + 吸附水平位置, transform.position.y, 吸附距离, 吸附速度);
        命中收尾(敌人);
    }

    /// <summary>
    /// 命中时的连击统计、屏幕抖动、命中音效与卡肉
    /// </summary>
    private void 命中反馈(Character 敌人)
    {
        显示UI脚本.Instance.连击统计更新(敌人.角色归属);
        战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
        播放命中音效();
        // Zero or less skips the target's hit stop; the attacker's own 自身卡肉 in 命中收尾 is called
        // either way.
        if (卡肉时间 > 0)
        {
            敌人.卡肉(卡肉时间);
        }
    }

    /// <summary>
    /// 受击反应之后的击退、自身卡肉、命中特效、滤镜与回调
    /// </summary>
    private void 命中收尾(Character 敌人)
    {
        敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);
        绑定角色.自身卡肉(自身卡肉时间);
        生成命中特效(敌人);
        命中滤镜处理(敌人);
        命中回调处理(敌人);
    }

    /// <summary>
    /// 抓取攻击效果：固定抓取（定在攻击框位置加水平偏移），原地抓取（原地定住），跟随抓取（跟随绑定角色）
    /// </summary>
    public void 抓取攻击效果(Character 敌人, string 效果, float 抓取高度, string 受击动作)
    {
        //三级霸体无法被抓取，只受伤害
        if (敌人.霸体等级 > 2)
        {
            // Armor above level 2 turns a grab into a damage-only hit with no hold, no hit stop
            // and no knockback.
            仅伤害效果(敌人);
            return;
        }
        敌人.格挡结算();
        if (敌人.是否无敌)
        {
            return;
        }
        // Facing comes from the bound effect when the box belongs to one, else from the
        // character's 攻击方向.x.
        int 抓取方向 = 绑定特效 != null ? 绑定特效.攻击方向 : (int)绑定角色.攻击方向.x;
        if (效果 == "跟随抓取")
        {
            敌人.跟随抓取(绑定角色, 受击动作, 抓取时间, 抓取标志, 抓取方向, new Vector2(抓取水平偏移, 抓取高度));
        }
        else
        {
            if (效果 == "固定抓取")
            {
                // A fixed grab first moves the target's base to the box's x plus the offset at the
                // box's y, then 抓取 holds it there; 原地抓取 skips the move.
                敌人.底座位置.position = new Vector3(transform.position.x + 抓取水平偏移, transform.position.y, 0);
            }
            敌人.抓取(抓取高度, 受击动作, 抓取时间, 抓取标志, 抓取方向);
        }
        // Damage is settled after the grab state is set, unlike 通用攻击效果 where it comes before the
        // reaction.
        敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 额外伤害加成);
        给豆();
        命中反馈(敌人);
        命中收尾(敌人);
        if (绑定特效 != null)
        {
            绑定特效.抓取回调(抓取回调, 绑定角色, 敌人);
        }
        else
        {
            绑定角色.抓取回调(抓取回调, 绑定角色, 敌人);
        }
    }

    /// <summary>
    /// 仅伤害效果：只结算伤害和命中反馈，不改变受击状态
    /// </summary>
    public void 仅伤害效果(Character 敌人)
    {
        // Leaves out the hit stop, knockback and attacker hit stop that 命中反馈 and 命中收尾 add.
        敌人.格挡结算();
        if (敌人.是否无敌)
        {
            return;
        }
        敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 额外伤害加成);
        给豆();
        显示UI脚本.Instance.连击统计更新(敌人.角色归属);
        战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
        播放命中音效();
        生成命中特效(敌人);
        命中滤镜处理(敌人);
        命中回调处理(敌人);
    }

    /// <summary>
    /// 一技能和二技能每次释放第一次命中给1个奥义点，技能命中标志在技能开始和冷却结束时清除
    /// </summary>
    private void 给豆()
    {
        // The flags make only the first hit of each skill use grant a point; any other 给豆类型 grants
        // nothing.
        if (给豆类型 == "一技能" && 绑定角色.一技能命中 == false)
        {
            绑定角色.一技能命中 = true;
            绑定角色.奥义点变动(1);
        }
        else if (给豆类型 == "二技能" && 绑定角色.二技能命中 == false)
        {
            绑定角色.二技能命中 = true;
            绑定角色.奥义点变动(1);
        }
    }

    /// <summary>
    /// 命中音效取自绑定角色的命中音效列表
    /// </summary>
    private void 播放命中音效()
    {
        // An index past the end of the list plays nothing instead of throwing.
        if (绑定角色.命中音效.Count > 命中音效索引)
        {
            音频管理脚本.Instance.播放音频(绑定角色.命中音效[命中音效索引], 1f);
        }
    }

    /// <summary>
    /// 命中特效从对象池取出，播放"类型+参数"的动画，如"斩击3"
    /// </summary>
    private void 生成命中特效(Character 敌人)
    {
        if (命中特效类型 == "暂无" || 命中特效类型 == "")
        {
            return;
        }
        GameObject 特效 = ObjectPool.Instance.GetObject(战斗通用事件.Instance.命中特效预制体);
        // Placed at the target's x and half its 角色体型[0] above its origin, with up to 0.1 of random
        // vertical jitter.
        特效.transform.position = new Vector3(敌人.transform.position.x, 敌人.transform.position.y + 敌人.角色体型[0] * 0.5f + Random.Range(-0.1f, 0.1f), 0);
        // Direction -1 takes the flipped rotation; any other value, 0 included, takes the
        // unrotated one.
        int 方向 = 绑定特效 != null ? 绑定特效.攻击方向 : (int)绑定角色.攻击方向.x;
        if (方向 == -1)
        {
            特效.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        else
        {
            特效.transform.rotation = new Quaternion(0, 0, 0, 0);
        }
        特效.GetComponent<纯特效脚本>().初始化(敌人, 特效);
        // The state name is the type string joined with the number, e.g. "斩击" and 3 give "斩击3".
        特效.GetComponent<Animator>().Play(命中特效类型 + 命中特效参数);
    }

    /// <summary>
    /// 命中滤镜：受击角色贴图闪色，由角色的命中滤镜协程恢复
    /// </summary>
    private void 命中滤镜处理(Character 敌人)
    {
        Color 滤镜颜色;
        if (命中滤镜 == "闪白")
        {
            滤镜颜色 = Color.white;
        }
        else if (命中滤镜 == "闪黑")
        {
            滤镜颜色 = new Color(0, 0, 0, 1);
        }
        else if (命中滤镜 == "闪红")
        {
            滤镜颜色 = new Color(1, 0, 0, 1);
        }
        else if (命中滤镜 == "闪蓝")
        {
            滤镜颜色 = new Color(0, 0, 1, 1);
        }
        else if (命中滤镜 == "闪黄")
        {
            滤镜颜色 = new Color(1, 0.92f, 0.016f, 1);
        }
        else
        {
            // Any other name, "暂无" included, returns before the material is touched.
            return;
        }
        敌人.角色贴图.material.SetFloat("_FlashAmount", 1f);
        敌人.角色贴图.material.SetColor("_FlashColor", 滤镜颜色);
        // The flash starts at full strength; 0.1 is handed to the target's 命中滤镜 to end it.
        敌人.命中滤镜(0.1f);
    }

    /// <summary>
    /// 特效生成的框回调给特效，角色生成的框回调给角色
    /// </summary>
    private void 命中回调处理(Character 敌人)
    {
        if (绑定特效 != null)
        {
            绑定特效.命中回调(命中回调, 绑定角色, 敌人);
        }
        else
        {
            绑定角色.命中回调(命中回调, 绑定角色, 敌人);
        }
    }
}

/*
 * Configures and resolves one timed hit box. Each 初始化 overload copies the move's parameters, takes
 * ownership and knockback facing from either the character or a bound effect, adds the damage
 * bonus for the move category, enables the collider and schedules destruction after 持续时间 seconds.
 * 攻击命中判定 then checks vertical overlap with the target's body and passes the effect set for the
 * target's current hit state to 通用攻击效果, or only damage for an unbroken grab.
 */
using UnityEngine;

public class 攻击框 : Attack
{
    /// <summary>
    /// Character-bound variant: ownership is the character's 角色归属 and the knockback direction is
    /// scaled by the character's facing x.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附距离, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        this.归属 = 绑定角色.角色归属;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;
        this.对浮空效果 = 对浮空效果;
        this.对浮空参数 = 对浮空参数;
        this.对浮空受击动作 = 对浮空受击动作;
        this.对站立效果 = 对站立效果;
        this.对站立参数 = 对站立参数;
        this.对站立受击动作 = 对站立受击动作;
        this.对躺地效果 = 对躺地效果;
        this.对躺地参数 = 对躺地参数;
        this.对躺地受击动作 = 对躺地受击动作;
        this.对抓取效果 = 对抓取效果;
        this.抓取高度 = 对抓取参数;
        this.对抓取受击动作 = 对抓取受击动作;
        this.破抓标志 = 破抓标志;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        // The facing x is cast to int, truncating toward zero: a facing of -1 turns a direction of
        // 1 into -1, while a fractional value such as 0.5 gives 0.
        this.击退方向 = 击退方向 * (int)绑定角色.攻击方向.x;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.吸附效果 = 吸附效果;
        this.吸附水平位置 = 吸附水平位置;
        this.吸附距离 = 吸附距离;
        this.吸附速度 = 吸附速度;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
        //根据给豆类型获取不同的伤害加成（buff增益）
        if (给豆类型 == "普攻")
        {
            额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;
        }

        else if (给豆类型 == "一技能")
        {
            额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;

        }
        else if (给豆类型 == "二技能")
        {
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "组合技")
        {
            // 组合技 averages the two skill bonuses: 一技能 0.2 and 二技能 0.4 with 伤害加成 0.1 give (0.2 +
            // 0.4) * 0.5 + 0.1 = 0.4.
            额外伤害加成 = (绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成) * 0.5f + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "奥义")
        {
            额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;

        }
        else if (给豆类型 == "秘卷")
        {
            额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "通灵")
        {
            额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;
        }
        else
        {
            // Any other category, including null, gets only the general 伤害加成.
            额外伤害加成 = 绑定角色.伤害加成;
        }
        // The collider is switched on only after every field above is set, and the delayed Destroy
        // removes the box after 持续时间 seconds.
        碰撞组件.enabled = true;
        Destroy(gameObject, 持续时间);
    }

    /// <summary>
    /// Effect-bound variant: ownership and knockback direction come from the bound 攻击特效脚本, while
    /// damage bonuses are still read from 绑定角色, which must be non-null.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作, string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附距离, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        this.归属 = 绑定特效.归属;
        this.绑定特效 = 绑定特效;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;
        this.对浮空效果 = 对浮空效果;
        this.对浮空参数 = 对浮空参数;
        this.对浮空受击动作 = 对浮空受击动作;
        this.对站立效果 = 对站立效果;
        this.对站立参数 = 对站立参数;
        this.对站立受击动作 = 对站立受击动作;
        this.对躺地效果 = 对躺地效果;
        this.对躺地参数 = 对躺地参数;
        this.对躺地受击动作 = 对躺地受击动作;
        this.对抓取效果 = 对抓取效果;
        this.抓取高度 = 对抓取参数;
        this.对抓取受击动作 = 对抓取受击动作;
        this.破抓标志 = 破抓标志;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        this.击退方向 = 击退方向 * 绑定特效.攻击方向;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.吸附效果 = 吸附效果;
        this.吸附水平位置 = 吸附水平位置;
        this.吸附距离 = 吸附距离;
        this.吸附速度 = 吸附速度;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
        //根据给豆类型获取不同的伤害加成（buff增益）
        if (给豆类型 == "普攻")
        {
            额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;
        }

        else if (给豆类型 == "一技能")
        {
            额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;

        }
        else if (给豆类型 == "二技能")
        {
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "组合技")
        {
            额外伤害加成 = (绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成) * 0.5f + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "奥义")
        {
            额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;

        }
        else if (给豆类型 == "秘卷")
        {
            额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;
        }
        else if (给豆类型 == "通灵")
        {
            额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;
        }
        else
        {
            额外伤害加成 = 绑定角色.伤害加成;
        }
        碰撞组件.enabled = true;
        Destroy(gameObject, 持续时间);
    }

    public override void 攻击命中判定(Character 敌人)
    {
        float 敌人攻击点最上限;
        float 敌人攻击点最下限;
        // Airborne and lying targets use 角色体型[1] as body height, others 角色体型[0], both starting at
        // 浮空高度. Example: a range of [0, 1.5] against a standing target at height 2 with body 1.8
        // spans 2 to 3.8 and misses because 1.5 < 2. States other than 浮空, 躺地, 无, 僵直 and 抓取 get no
        // effect even on overlap.
        if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
        {
            敌人攻击点最上限 = 敌人.浮空高度 + 敌人.角色体型[1];
            敌人攻击点最下限 = 敌人.浮空高度;
        }
        else
        {
            敌人攻击点最上限 = 敌人.浮空高度 + 敌人.角色体型[0];
            敌人攻击点最下限 = 敌人.浮空高度;
        }
        // Hits when the attack range overlaps the body vertically at any point.
        if (对空范围[1] >= 敌人攻击点最下限 && 对空范围[0] <= 敌人攻击点最上限)//攻击命中判定
        {
            //根据各个受击状态调用不用的受击接口
            if (((敌人.受击状态 == "无" || 敌人.受击状态 == "僵直") && (敌人.浮空高度 > 0.1f)) || 敌人.受击状态 == "浮空")//判断是否处于浮空受击状态
            {
                // A target in 无 or 僵直 counts as airborne once 浮空高度 exceeds 0.1, so it gets the air
                // effect rather than the standing one.
                通用攻击效果(敌人, 对浮空效果, 对浮空参数, 对浮空受击动作, 攻击强度);
            }
            else if (敌人.受击状态 == "无" || 敌人.受击状态 == "僵直")//判断是否处于站立受击状态
            {
                通用攻击效果(敌人, 对站立效果, 对站立参数, 对站立受击动作, 攻击强度);
            }
            else if (敌人.受击状态 == "躺地")//判断是否处于躺地受击状态
            {
                通用攻击效果(敌人, 对躺地效果, 对躺地参数, 对躺地受击动作, 攻击强度);
            }
            else if (敌人.受击状态 == "抓取")
            {
                // Only a matching 破抓标志 breaks the grab, applying the grab effect with strength
                // fixed at 2 and 抓取高度 as its parameter.
                if (敌人.抓取标志 == 破抓标志)//成功破抓
                {
                    通用攻击效果(敌人, 对抓取效果, 抓取高度, 对抓取受击动作, 2);
                }//否则只造成伤害
                else
                {
                    仅伤害效果(敌人);
                }

            }
        }
    }
}

/*
 * A grab hitbox built on Attack. Each 初始化 overload copies the move's settings, derives 额外伤害加成 from
 * 给豆类型, enables the collider and destroys the object after 持续时间. The first overload takes its side
 * and knockback direction from the character, and the second takes them from a bound effect.
 * 攻击命中判定 checks whether the target's body overlaps 对空范围, then chooses between a grab and a
 * damage-only hit based on the target's hit state.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class 抓取框 : Attack
{
public void 初始化(string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
{
    this.说明=说明;
    this.绑定角色=绑定角色;
    this.归属=绑定角色.角色归属;
    this.对空范围 = 对空范围;
    this.持续时间=持续时间;
    this.攻击伤害=攻击伤害;
    this.攻击强度=攻击强度;
    this.给豆类型=给豆类型;
    this.抓取是否对地=抓取是否对地;
    this.抓取标志=抓取标志;
    this.对抓取效果=对抓取效果;
    this.抓取高度=抓取高度;
    this.对抓取受击动作=对抓取受击动作;
    this.抓取时间=抓取时间;
    this.破抓标志=破抓标志;
    this.抓取水平偏移=抓取水平偏移;
    this.击退效果=击退效果;
    this.击退强度=击退强度;
    // Flips knockback by facing: 击退方向 1 with 攻击方向.x of -1 becomes -1.
    this.击退方向=击退方向 * (int)绑定角色.攻击方向.x;
    this.击退速度=击退速度;
    this.击退阻力=击退阻力;
    this.卡肉时间=卡肉时间;
    this.自身卡肉时间=自身卡肉时间;
    this.抖动类型=抖动类型;
    this.抖动参数=抖动参数;
    this.命中音效索引=命中音效索引;
    this.命中特效类型=命中特效;
    this.命中特效参数=命中特效参数;
    this.命中滤镜=命中滤镜;
    this.命中回调=命中回调;
    this.抓取回调=抓取回调;
    // The bonus is the move type's own bonus plus the general one. 组合技 averages the two skill
    // bonuses, for example (0.2 + 0.4) * 0.5 + 0.1 = 0.4, and an unlisted type gets only the
    // general bonus.
    if(给豆类型 == "普攻")
    {额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "一技能")
    {额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "二技能")
    {额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "组合技")
    {额外伤害加成 = (绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成) * 0.5f + 绑定角色.伤害加成;}
    else if(给豆类型 == "奥义")
    {额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "秘卷")
    {额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "通灵")
    {额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;}
    else
    {额外伤害加成 = 绑定角色.伤害加成;}
    碰撞组件.enabled=true;
    Destroy(gameObject,持续时间);
}
public void 初始化(string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
{
    this.说明=说明;
    this.绑定角色=绑定角色;
    // Side follows the effect, but 绑定角色 must still be set because the bonus below reads it.
    this.归属=绑定特效.归属;
    this.绑定特效=绑定特效;
    this.对空范围 = 对空范围;
    this.持续时间=持续时间;
    this.攻击伤害=攻击伤害;
    this.攻击强度=攻击强度;
    this.给豆类型=给豆类型;
    this.抓取是否对地=抓取是否对地;
    this.抓取标志=抓取标志;
    this.对抓取效果=对抓取效果;
    this.抓取高度=抓取高度;
    this.对抓取受击动作=对抓取受击动作;
    this.抓取时间=抓取时间;
    this.破抓标志=破抓标志;
    this.抓取水平偏移=抓取水平偏移;
    this.击退效果=击退效果;
    this.击退强度=击退强度;
    // Direction is multiplied by the effect's 攻击方向 rather than by the character's facing.
    this.击退方向=击退方向 * 绑定特效.攻击方向;
    this.击退速度=击退速度;
    this.击退阻力=击退阻力;
    this.卡肉时间=卡肉时间;
    this.自身卡肉时间=自身卡肉时间;
    this.抖动类型=抖动类型;
    this.抖动参数=抖动参数;
    this.命中音效索引=命中音效索引;
    this.命中特效类型=命中特效;
    this.命中特效参数=命中特效参数;
    this.命中滤镜=命中滤镜;
    this.命中回调=命中回调;
    this.抓取回调=抓取回调;
    if(给豆类型 == "普攻")
    {额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "一技能")
    {额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "二技能")
    {额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "组合技")
    {额外伤害加成 = (绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成) * 0.5f + 绑定角色.伤害加成;}
    else if(给豆类型 == "奥义")
    {额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "秘卷")
    {额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;}
    else if(给豆类型 == "通灵")
    {额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;}
    else
    {额外伤害加成 = 绑定角色.伤害加成;}
    碰撞组件.enabled=true;
    Destroy(gameObject,持续时间);
}
public override void 攻击命中判定(Character 敌人) //敌对角色进入范围
{
    //计算敌人头顶高度
    float 敌人头顶 = 敌人.浮空高度 + 敌人.角色体型[0];
    float 敌人脚底 = 敌人.浮空高度;
    if(敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
    {
    // Airborne or lying targets use 角色体型[1] as their body height instead of the standing 角色体型[0].
    敌人头顶 = 敌人.浮空高度 + 敌人.角色体型[1];
    敌人脚底 = 敌人.浮空高度;
    }
    //形成伤害区间
    if(对空范围[1] >= 敌人脚底 && 对空范围[0] <= 敌人头顶)  
    {
        // Free, floating and stunned targets are grabbed, and lying ones only if 抓取是否对地 is set.
        // Any other state gets nothing here.
        if(敌人.受击状态 == "无" || 敌人.受击状态 == "浮空" || 敌人.受击状态 == "僵直")
        {抓取攻击效果(敌人,对抓取效果,抓取高度,对抓取受击动作); return;}
        else if(敌人.受击状态 == "躺地" && 抓取是否对地 == true)
        {抓取攻击效果(敌人,对抓取效果,抓取高度,对抓取受击动作); return;}
        else if(敌人.受击状态 == "抓取")
        {
        // An already grabbed target is grabbed again only when its 抓取标志 equals this box's 破抓标志;
        // otherwise it only takes damage.
        if(敌人.抓取标志 == 破抓标志)
        {抓取攻击效果(敌人,对抓取效果,抓取高度,对抓取受击动作); return;}else
        {仅伤害效果(敌人); return;}
        }
    }
}
}

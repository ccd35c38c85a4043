/*
 * Spawns attack boxes for one character's skill effect by calling the inherited 生成攻击框 with fixed
 * sizes, offsets and long parameter lists, either from the numbered 攻击 methods or from animation
 * events chosen by clip name and trigger frame. Boxes created with the callback tag "一技能命中" or
 * "子技能命中" lead back into 命中回调, which branches on that tag. 一技能是否命中 is cleared each time a "一技能命中"
 * box is spawned, so the first hit of that box alone sets the 虚白 component's z1, calls 对象池销毁 and
 * spawns the follow-up box 攻击2 and a visual effect.
 */
using UnityEngine;
using 设置表;

public class 虚白一技能 : 攻击特效脚本
{
    /// <summary>
    /// Set only by the first "一技能命中" callback and cleared before each box carrying that tag is
    /// spawned, so repeated hits from one box run the follow-up once.
    /// </summary>
    public bool 一技能是否命中;

    public void Update()
    {
        base.Update();
    }

    void 攻击1()
    {
        一技能是否命中 = false;
        是否飞行物 = true;
        // The last argument "一技能命中" is the tag passed back to 命中回调; the box is centred 攻击方向 units
        // ahead of 特效底座.
        生成攻击框(new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(4.8f, 1.75f), "一技能", 绑定角色, this,
                new float[] { 0, 7.5f }, 0.5f, 50, 1, "一技能",
                "击飞", 0, "空中受击1", "击飞", 0, "空中受击1", "击飞", 0, "空中受击1", "暂无", 0, "受击动作", "",
                "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "上下", 0, 0, "暂无", 0, "暂无", "一技能命中");
    }

    void 攻击2()
    {
        生成攻击框(new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(5f, 1.75f), "一技能", 绑定角色, this, 
            new float[] { 0, 6.8f }, 0.1f, 500, 1, "一技能", 
            "击飞", 13f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 17, 7, "暂无", 0, 0.1f, 20, 0.05f, 0f, "上下", 3, 10, "斩击", 3, "暂无", "");
    }

    void 攻击3()
    {
        // The centre sits 5.9 × 攻击方向 ahead, for example x − 5.9 when 攻击方向 is −1, and the 吸附 value
        // 13.17 × 攻击方向 is flipped by direction in the same way.
        生成攻击框(new Vector2(特效底座.transform.position.x + 5.9f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13.17f, 1.5f), "一技能", 绑定角色, this, 
            new float[] { 0, 8f }, 0.2f, 150, 0, "普攻", 
            "击飞", 9, "空中受击1", "击飞", 11, "空中受击1", "击飞", 11, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 50, 10, "水平吸附", 13.17f * 攻击方向, 0.15f, 20, 0.05f, 0f, "上下", 3, 0, "斩击", 3, "暂无", "");
    }

    void 攻击4()
    {
        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(23, 6), "奥义", 绑定角色, this,
            new float[] { 0, 15f }, 0.1f, 120, 1, "奥义",
            "浮空", 7, "空中受击1", "浮空", 7, "空中受击1", "浮空", 7, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 1, 15, "暂无", 0, 0.1f, 20, 0.05f, 0f, "上下", 2, 0, "打击", 1, "暂无", "");
    }

    void 攻击5()
    {
        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(22, 6), "奥义", 绑定角色, this,
            new float[] { 0, 20f }, 0.1f, 100, 1, "奥义",
            "浮空", 3, "空中受击1", "击飞", 9, "空中受击1", "击飞", 9, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 1, 15, "暂无", 0, 0.1f, 20, 0.05f, 0f, "上下", 1, 0, "打击", 1, "暂无", "");
    }

    void 攻击6()
    {
        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(22, 6), "奥义", 绑定角色, this,
            new float[] { 0, 20f }, 0.1f, 300, 1, "奥义",
            "击飞", 16f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 50, 5f, "暂无", 0, 0.1f, 20, 0.25f, 0f, "上下", 1, 0, "打击", 1, "暂无", "");
    }

    protected override void B动画事件(int 触发帧)
    {
        // Reads the name of the first clip on animator layer 0 without checking the array length,
        // so a clip must be playing when the event fires.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白子技能1")
        {
            if (触发帧 == 0)
            {
                一技能是否命中 = false;
                是否飞行物 = true;
                // Tagged "子技能命中", so a hit runs the second branch of 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.71f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(4.84f, 2.2f), "一技能", 绑定角色, this,
                    new float[] { 0, 8.5f }, 0.2f, 50, 1, "子技能", 
                    "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "水平吸附", 攻击方向 * 1.5f, 1f, 50, 0, 0, "上下", 0, 1, "暂无", 0, "暂无", "子技能命中");
            }
            else if (触发帧 == 1)
            {
                // Frame 1 advances the effect stage, shakes the screen, plays sound 0 and stops
                // horizontal movement.
                特效转阶段("", 0);
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(0);
                水平移动(0, 0);
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "虚白子技能2")
        {
            if (触发帧 == 0)
            {
                一技能是否命中 = false;
                是否飞行物 = true;
                // The callback tag is empty, which matches neither branch of 命中回调, so hits from
                // this box trigger no follow-up.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.28f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.37f, 2.2f), "一技能", 绑定角色, this,
                    new float[] { 0, 10 }, 0.1f, 400, 1, "子技能", 
                    "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "两次", 3, 10, "暂无", 0, "暂无", "");
                
            }
        }
    }

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中")
        {
            if (一技能是否命中 == false)
            {
                一技能是否命中 = true;
                虚白 check = 绑定角色.GetComponent<虚白>();
                // A Unity component converts to false when it is missing, so z1 is written only if
                // the bound character has a 虚白 component.
                if (check)
                {
                    check.z1 = 命中目标;
                }
                对象池销毁();
                攻击2();
                // The effect is placed with this object's current position and scale and the
                // current 攻击方向.
                生成纯特效(通用特效预制体[0], transform.position, transform.localScale, 攻击方向, "虚白一技能2", "不跟随", this, "人物层");
            }
        }
        else if (回调效果 == "子技能命中")
        {
            // Each hit reported with this tag advances the stage, halts horizontal movement and
            // plays sound 25, because this branch has no flag guard.
            特效转阶段("", 0);
            水平移动(0, 0);
            绑定角色.播放音效(25);
        }
    }
}

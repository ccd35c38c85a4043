/*
 * Spawns the attack boxes and side effects for one character's effect animations. The
 * animation-event hook B动画事件 reads the name of the clip playing on layer 0 of 特效动画, and the
 * trigger frame passed in. For most known clip and frame pairs it spawns one or more boxes through
 * the inherited 生成攻击框, placed at 特效底座's position plus an offset scaled by 攻击方向. Other frames move
 * the effect, spawn a wall box through 绑定角色, or drive camera effects and release the animation
 * stop. 命中回调 handles hits reported back with the "一技能命中" tag and uses the 一技能是否命中 field so its
 * movement runs only once.
 */
using UnityEngine;
using UnityEngine.UI;//导入界面功能

/// <summary>
/// Only overrides the two hooks below; all spawning and movement helpers come from 攻击特效脚本.
/// </summary>
public class 骨王特效脚本: 攻击特效脚本
{
    /// <summary>
    /// Starts false and, in this class, is only ever set to true, in 命中回调.
    /// </summary>
    public bool 一技能是否命中 = false;

    /// <summary>
    /// Clip names and frame numbers that match no branch do nothing. Layer 0 must have a clip
    /// playing, since indexing [0] of an empty clip-info array would throw.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻1段特效")
        {
            // Worked example: with the base at x = 10 and 攻击方向 = -1, the box is centred at x = 10
            // - 4.5 = 5.5, so the same offset mirrors to the side the attack faces.
            if(触发帧 == 1)//骨王普攻1触发
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13.5f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 5f }, 0.2f, 40, 0,
                    "普攻", "击飞", 3f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0, 0, "单次", 1, 0, "属性", 2, "暂无", "暂无");
            }
            else if(触发帧 == 2)//骨王普攻2触发
            {
                // The second hit sits further ahead (6.5) and is wider (17) than the first, so it
                // reaches targets the first one missed.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(17f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 80, 0,
                    "普攻", "击飞", 6f, "空中受击1", "击飞", 7f, "空中受击1", "暂无", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0.05f, 0, "暂无", 1, 0, "属性", 2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻3段特效")
        {
            if (触发帧 == 1)//普攻1段
            {
                // Across frames 1 to 3 of this clip, the offset grows 2, 5, 7.8 and the width
                // grows 9, 14, 19, so each hit reaches further in the facing direction.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(9f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 40, 0,
                    "普攻", "击飞", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0, 0, "单次", 1, 0, "属性", 2, "暂无", "暂无");
            }
            else if (触发帧 == 2)//普攻2段
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 40, 0,
                    "普攻", "浮空", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0, 0, "单次", 1, 0, "属性", 2, "暂无", "暂无");
            }
            else if (触发帧 == 3)//普攻3段
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(19f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 40, 0,
                    "普攻", "浮空", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0, 0, "单次", 1, 0, "属性", 2, "暂无", "暂无");
            }
            else if (触发帧 == 4)//普攻4段
            {
                // Uses frame 3's placement and 19 by 1.5 size, but passes larger values, such as
                // 100 in place of 40 and 10f in place of 3f.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(19f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 11f }, 0.2f, 100, 0,
                    "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无", 3.5f * 攻击方向, 0.1f,
                    20f, 0.1f, 0, "暂无", 1, 0, "属性", 2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能风暴特效")
        {
            // Frame 0 spawns no box. It starts horizontal movement and sets two inherited flags
            // before frames 1 and 2 of this clip spawn boxes.
            if(触发帧 == 0)
            {
                水平移动(10f, 8f);
                特效限位 = true;
                是否飞行物 = true;
            }
            else if (触发帧 == 1)//二技能风暴特效
            {
                // Two boxes spawn on the same frame, both following the base. The wider one (24 by
                // 4.5) passes the pull settings "纯吸附" and "中心吸附", and the narrower one (15 by 2.5)
                // passes the "打击" values.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24f, 4.5f), "二技能", 绑定角色, this, new float[2] { 0f, 12f }, 0.1f, 0, 2,
                    "二技能", "纯吸附", 4f, "空中受击1", "纯吸附", 5f, "空中受击1", "纯吸附", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,
                    14f, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.15f, 100, 1,
                    "二技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f,
                    15, 0, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                // The last storm hit uses the largest values in this clip, such as 200 and 13f.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2.8f), "二技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 200, 1,
                    "二技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f,
                    15, 0.15f, 0, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能骨墙特效")
        {
            if (触发帧 == 1)//一技能骨墙1
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 3f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 300, 2,
                    "一技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 5f, 10f, "暂无", 1.5f * 攻击方向, 0.1f,
                    15f, 0f, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                // Called right after the first wall hit is spawned, so the limit applies from this
                // frame on.
                特效单次限位(0f);
            }
            else if(触发帧 == 2)//一技能骨墙2
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 3f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 400, 1,
                    "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 5f, "暂无", 1.5f * 攻击方向, 0.1f,
                    15, 0.1f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
            else if(触发帧 == 3)
            {
                // Creates the wall through 绑定角色, not through this effect, and places it one unit
                // ahead in 攻击方向, passing 归属 along.
                绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "骨墙",绑定角色, "阻挡", 归属, new float[2] { 0f, 9f }, 2.8f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)//奥义1
            {
                // Frames 1 to 3 differ only in box size (18 by 3.5, then 25 by 4, then 30 by 5).
                // Each is centred on the base, because 0 * 攻击方向 is always 0.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 3.5f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.1f, 140, 1,
                    "奥义", "浮空", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,
                    15f, 0, 0, "单次", 2, 0, "斩击", 3, "暂无", "暂无");
            }
            else if(触发帧 == 2)//奥义2
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.1f, 140, 1,
                    "奥义", "浮空", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,
                    15f, 0, 0, "单次", 2, 0, "斩击", 3, "暂无", "暂无");
            }
            else if(触发帧 == 3)//奥义3
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.1f, 140, 1,
                    "奥义", "浮空", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f,
                    15f, 0, 0, "单次", 2, 0, "斩击", 3, "暂无", "暂无");
            }
            else if(触发帧 == 4)//奥义双震
            {
                // The final blast is the largest box (35 by 6) and is followed at once by screen
                // shake and radial blur.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 250, 1,
                    "一技能", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f * 攻击方向, 0.1f,
                    15f, 0.1f, 0, "暂无", 2, 0, "斩击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Camera.main must exist and carry a RadialBlur component, or this line throws.
                UnityEngine.Camera.main.gameObject.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
            }
            else if(触发帧 == 5)//解除动画停止
            {
                // Frame 5 ends the sequence: it releases the character's animation stop and
                // restores the camera.
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }//动画事件函数

    /// <summary>
    /// Only the "一技能命中" effect is handled here. The character arguments are not used.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if(回调效果 == "一技能命中"&&一技能是否命中 == false)
        {
            // Because the flag is set before moving, further matching hits skip the move while the
            // flag stays true.
            一技能是否命中 = true;
            水平移动(1.6f, 20f);
        }
    }//命中回调函数
}//骨王特效脚本类

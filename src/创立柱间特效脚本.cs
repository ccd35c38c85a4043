/*
 * Reacts to integer animation-event tags by checking which clip is playing on layer 0 of 特效动画. For
 * that clip and tag it issues calls such as 生成攻击框, 生成抓取框, 生成纯特效, 水平移动, 屏幕抖动 and 播放音效. Most of
 * these calls are positioned relative to 特效底座 and mirrored by 攻击方向. The clip name picks the branch
 * and the tag picks the step, so an unlisted clip, or a tag with no matching branch, does nothing.
 * Only the 组合技特效 clip keeps state between events, using 循环计数 to decide which stage 特效转阶段 jumps to,
 * and 命中回调 forwards two named callback values to the bound character.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;
/// <summary>
/// Every field and helper used below, other than 循环计数, comes from the base 攻击特效脚本.
/// </summary>
public class 创立柱间特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Counts how many times the 组合技特效 loop has been sent back to stage 2. It is reset to 0 on that
    /// clip's tag 1, and again when the loop exits to stage 14.
    /// </summary>
    public int 循环计数;
    /// <summary>
    /// Each branch reads GetCurrentAnimatorClipInfo(0)[0] afresh, so layer 0 must have at least one
    /// clip, or the indexing throws IndexOutOfRangeException. Names are compared exactly, so
    /// renaming a clip in the animator silently disables its branch here.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "木龙之术")
        {
            if (触发帧 == 1)
            {
                // 是否飞行物 is set to true here, and nothing in this class sets it back to false.
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(3, 1);
                // The x offset is mirrored by 攻击方向. With the base at x = 0, 攻击方向 = 1 puts the box
                // at -11 and 攻击方向 = -1 puts it at +11. The 0 * 攻击方向 term later in the argument
                // list always evaluates to 0.
                生成攻击框(new Vector2(特效底座.transform.position.x - 11 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 5.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28, 2), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 120, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 8 * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 2), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 1, "一技能", "浮空", 4, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 4 * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // Tag 31 moves the base itself by 6 * 攻击方向 rather than creating anything. If it
                // fires before tag 4, the tag 4 box lands at the original x plus 10 * 攻击方向: 6 from
                // this shift plus its own 4.
                特效底座.transform.position += new Vector3(6 * 攻击方向, 0, 0);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 4 * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人")
        {
            if (触发帧 == 1)
            {
                // The string 创立柱间二技能抓取 passed here also appears in the tag 2 生成攻击框 call. If it is
                // changed in one place only, the two calls no longer share the same value.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 400, 2, "二技能", true, "创立柱间二技能抓取", "固定抓取", 1.5f, "抓取受击1", 2.5f, "创立柱间二技能抓取", 攻击方向 * 0, "停止", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "暂无", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 200, 1, "二技能", "暂无", 13, "空中受击1", "暂无", 15, "空中受击1", "暂无", 15, "空中受击1", "击飞", 14, "空中受击1", "创立柱间二技能抓取", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50, 0, 0, "两次", 2, 1, "打击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "木龙之术强化")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3, 1);
                // The strengthened clip uses the same tags as 木龙之术, lowers every box by 1.5 and
                // makes each one larger. Here the centre is at x minus 16 * 攻击方向 instead of 11.
                生成攻击框(new Vector2(特效底座.transform.position.x - 16 * 攻击方向, 特效底座.transform.position.y - 1.5f), "跟随底座", new Vector2(23, 4), "一技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 80, 1, "一技能", "浮空", 4, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 8 * 攻击方向, 特效底座.transform.position.y - 1.5f), "跟随底座", new Vector2(34, 4), "一技能", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 80, 1, "一技能", "浮空", 5, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 8 * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y - 1.5f), "跟随底座", new Vector2(33, 4), "一技能", 绑定角色, this, new float[] { 0, 14 }, 0.2f, 100, 1, "一技能", "浮空", 5.5f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 4 * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // This shift is 4 rather than 6. With tag 31 firing before tag 4, the final box
                // still ends at the original x plus 10 * 攻击方向 (4 + 6), the same total as the plain
                // clip.
                特效底座.transform.position += new Vector3(4 * 攻击方向, 0, 0);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y - 1.5f), "跟随底座", new Vector2(30, 4), "一技能", 绑定角色, this, new float[] { 0, 14 }, 0.2f, 150, 1, "一技能", "击飞", 14, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 4 * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人强化")
        {
            if (触发帧 == 1)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 3), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 300, 2, "二技能", true, "创立柱间二技能抓取", "固定抓取", 3, "抓取受击1", 2.5f, "创立柱间二技能抓取", 攻击方向 * 0, "停止", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "暂无", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // Uses the same 20 by 3 size and the same 创立柱间二技能抓取 string as the tag 1 grab call
                // above.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 3), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 350, 1, "二技能", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "击飞", 16, "空中受击1", "创立柱间二技能抓取", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50, 0.2f, 0, "两次", 2, 1, "打击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木遁")
        {
            if (触发帧 == 1)
            {
                // 普攻木遁 has no base shift, so both of its boxes are placed from the unmoved base,
                // at 1.5 and 2.3 times 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 4 }, 0.15f, 40, 1, "普攻", "浮空", 2, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "水平吸附", 6f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.6f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 60, 1, "普攻", "击飞", 8, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 15, "水平吸附", 5 * 攻击方向, 0.1f, 20, 0.1f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人1")
        {
            if (触发帧 == 1)
            {
                // Both flags are set before 水平移动 starts. 普攻木人2 repeats the same setup, passing
                // (15, 40) instead of (13, 30).
                是否飞行物 = true;
                特效限位 = true;
                水平移动(13, 30);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 80, 1, "普攻", "浮空", 2, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "水平吸附", 6 * 攻击方向, 0.1f, 45, 0.05f, 0, "单次", 1, 1, "打击", 6, "暂无", "暂无");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人2")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                特效限位 = true;
                水平移动(15, 40);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 100, 1, "普攻", "击飞", 10, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "水平吸附", 5 * 攻击方向, 0.1f, 35, 0.15f, 0, "单次", 2, 1, "打击", 6, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技特效")
        {
            if (触发帧 == 1)
            {
                特效限位 = true;
                水平移动(25, 25);
                // Resetting here starts each play of the clip with a fresh loop count, whatever an
                // earlier play left behind.
                循环计数 = 0;
            }
            else if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16 , 5), "组合技", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 0, 2, "组合技", "纯吸附", 4, "空中受击1", "纯吸附", 5, "空中受击1", "纯吸附", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 3 * 攻击方向, 0.1f, 12, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                // 通用特效预制体 must have at least element 0. The same prefab is used again on tag 4.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "坑", "不跟随", this, "底特效层");
            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "组合技", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 150, 2, "组合技", true, "五条组合技抓取", "固定抓取", 2, "抓取受击2", 2f, "五条组合技抓取", 攻击方向 * 2, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "斩击", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // Trace: on the first three tag 3 events 循环计数 is 0, 1 and 2, so each sends the
                // clip back to stage 2 and raises the count. On the fourth it is 3, so the clip
                // moves to stage 14 and the count returns to 0. Using >= 2 instead would exit one
                // loop earlier.
                if (循环计数 > 2)
                {
                    特效转阶段("",14);
                    循环计数 = 0;
                }
                else
                {
                    特效转阶段("",2);
                    循环计数++;
                }
            }
            else if (触发帧 == 4)
            {
                // Positioned at the main camera rather than at the base. Camera.main is null when
                // no camera is tagged MainCamera, and reading its transform would then throw.
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "组合技滤镜", "跟随相机", this, "滤镜层");
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "组合技", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 300, 1, "组合技", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "五条组合技抓取", "水平击退", 1, 1, 10, 10, "中心吸附", 0 * 攻击方向, 0.1f, 40, 0.3f, 0, "单次", 2, 2, "斩击", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                // Unlike the other clips, 奥义特效 passes 不跟随 for every box it creates.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 200, 2, "奥义", true, "五条奥义抓取", "固定抓取", 0.1f, "地面受击2", 4f, "五条奥义抓取", 攻击方向 * -5, "停止", 2, 1, 5, 5, 0, 0, "两次", 2, 1, "暂无", 3, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // The close-up is aimed 5 units above the base, so it uses the base height at the
                // moment tag 2 fires.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 5), 15, 4, 1.3f, 10);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 500, 2, "奥义", true, "五条奥义抓取", "固定抓取", 3, "抓取受击1", 4f, "五条奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5, 5, 0, 0, "两次", 2, 1, "打击", 3, "暂无", "暂无", "暂无");
                // GetComponent returns null when the main camera has no RadialBlur component, so
                // that component must be present for this call to succeed.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
            }
            else if (触发帧 == 3)
            {
                // Tags 3 and 4 use identical position and size, so both boxes cover the same area
                // around the base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 150, 1, "奥义", "浮空", 3f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 2, 15, "暂无", 0, 0.1f, 15, 0, 0, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 600, 1, "奥义", "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "五条奥义抓取", "水平击退", 0, 1, 25, 5, "暂无", 0, 0.1f, 15, 0.3f, 0, "定格", 1, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 5)
            {
                // Runs only after the tag 4 box has been created. If the clip is cut before tag 5,
                // this release call never happens.
                绑定角色.动画停止解除();
            }
        }
    }
    /// <summary>
    /// Only 二技能命中检测 and 一技能命中检测 are handled, and both are handled the same way. Each calls the
    /// bound character's own 命中回调 with an empty effect string and 绑定角色 as the second argument. Any
    /// other 回调效果 value does nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能命中检测")
        {
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }
        else if (回调效果 == "一技能命中检测")
        {
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }
    }
}

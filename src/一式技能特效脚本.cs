/*
 * Drives one character's skill effects from animation events: it spawns hit boxes and grab boxes
 * and triggers camera effects at set moments. B动画事件 receives an event number, reads the name of
 * the clip playing on layer 0 of 特效动画, and runs the block for that clip and number. Most blocks
 * call the inherited 生成攻击框 or 生成抓取框 at a point offset horizontally from 特效底座 by a multiple of
 * 攻击方向, followed by a fixed list of tuning arguments. The two callback overrides are empty, so the
 * shown behaviour comes only from these timed events.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using UnityEngine;
using VisualNovelSystem;

/// <summary>
/// Adds no state of its own beyond the flag below. It keeps the base class fields 特效动画, 特效底座, 攻击方向
/// and 绑定角色 and reads them whenever an event fires.
/// </summary>
public class 一式技能特效脚本 : 攻击特效脚本
{
    public bool 一技能是否命中; //记录一技能是否命中敌人

    /// <summary>
    /// Picks the clip first and the event number second, so the same number (for example 1) means a
    /// different hit in each clip. Within any one clip every number appears only once, so each call
    /// runs at most one block, and an unknown clip or number does nothing. Reading
    /// GetCurrentAnimatorClipInfo(0)[0] assumes a clip is playing on layer 0, because an empty
    /// result array would throw on the index.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // The clip name is read again in every else-if test, so the branch chosen always follows
        // the clip playing at the moment of the event.
        if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "二技能法阵")
        {
            if (触发帧 == 1)
            {
                // Calls 特效单次限位 before the first hit box of this clip. Other clips use it at their
                // own start events.
                特效单次限位(0f);
                // Each hit box is placed at 特效底座.x plus an offset times 攻击方向. Here the offset is
                // -1.5, so with 攻击方向 = 1 the point is 1.5 units behind the base in x, and with
                // 攻击方向 = -1 it is 1.5 units ahead.
                生成攻击框(new Vector2(特效底座.transform.position.x + -1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 2.5f), "二技能", 绑定角色, this,
                new float[] { 0f, 5f }, 0.2f, 200, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20, "暂无", 0f, 0.1f, 15f, 0.2f, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                播放音效(0, 1f);
                生成攻击框(new Vector2(特效底座.transform.position.x + -1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 2.5f), "二技能", 绑定角色, this,
                new float[] { 0f, 8f }, 0.2f, 150, 1, "二技能", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20, "水平吸附", 0f*攻击方向, 0.2f, 20f, 0, 0, "两次", 1, 0, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 3)
            {
                播放音效(1, 1f);
                // Unlike the attack boxes, which pass "跟随底座", this grab box passes "不跟随". The
                // offset 0f * 攻击方向 is always 0, so the box sits directly on the base's x.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 2f), "二技能抓取", 绑定角色, this,
                new float[] { 0f, 10f }, 0.2f, 300, 2, "二技能", true, "面麻抓取", "固定抓取", 2.5f, "抓取受击1", 2f, "面麻抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }

            if (触发帧 == 4)
            {
                // The last event of 二技能法阵 uses the largest damage value in the clip (450) and
                // passes "定格" and "闪黑" where earlier hits pass "单次"/"两次" and "暂无".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "二技能", 绑定角色, this,
                new float[] { 0f, 8f }, 0.2f, 450, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "面麻抓取", "水平击退", 1, 1, 18f, 5, "暂无", 0f, 0.2f, 20f, 0.2f, 0f, "定格", 1, 3, "暂无", 1, "闪黑", "暂无");
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "二技能强化")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this,
                new float[] { 0f, 4f }, 0.2f, 100, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 2f, "空中受击2", "面麻抓取", "水平击退", 1, 1, 1f, 20, "暂无", 0f, 0.1f, 15f, 0.2f, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 150, 1,
                    "二技能", "浮空", 3f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无",0f, "受击动作", "", "水平击退", 1, 1, 15f, 10, "暂无", 0f, 0.1f, 15f, 0, 0, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 3)
            {
                // The 二技能强化 hits move outward with each event: the offset goes from 1 to 5 to 12
                // to 11.5 times 攻击方向. Hits at events 3 and 4 also pass "水平吸附" with signed values
                // (4 and -2) scaled by 攻击方向, so the direction flips with facing.
                生成攻击框(new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "二技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 200, 1,
                    "二技能", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击1", "浮空", 2f, "空中受击2", "", "水平击退", 1, 1, 15f, 20, "水平吸附", 4f*攻击方向, 0.2f, 30f, 0.1f, 0, "两次", 1, 0, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
                    new float[] { 0f, 8f }, 0.2f, 100, 1, "二技能", "击飞", 8f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击1", "暂无", 3f, "空中受击2", "", "水平击退", 1, 1, 15f, 20, "水平吸附", -2f*攻击方向, 0.2f, 30f, 0.2f, 0, "两次", 1, 1, "暂无", 1, "暂无", "暂无");
            }

            // Event 41 is only a number carried by the animation event. It is not tied to the
            // order of these if blocks, and it can fire between any of the other events.
            if (触发帧 == 41)
            {
                特效单次限位(0f);
            }

            if (触发帧 == 5)
            {
                // The closing hit of 二技能强化 has the widest box in the clip (22 by 3) and the
                // highest damage value (500).
                生成攻击框(new Vector2(特效底座.transform.position.x + 11.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 3f), "二技能", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 500, 1,
                    "二技能", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "空中受击1", "", "水平击退", 1, 1, 10f,15, "暂无",0f, 0.2f, 20f, 0.25f, 0f, "暂无", 1, 3, "暂无", 1, "闪白", "暂无");
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "二技能组合技") //二技能 组合技
        {
            if (触发帧 == 0)
            {
                // Events 0 to 3 of the combo each spawn a grab box, and event 0 passes "面麻一技能抓取"
                // where the others pass "面麻组合技抓取". Their offsets step forward through 0, 2.5, 3
                // and 4.5 times 攻击方向.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2f), "二技能抓取", 绑定角色, this,
                new float[] { 0f, 7f }, 0.2f, 200, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 2f, "抓取受击1", 2f, "面麻一技能抓取", 攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "暂无");
            }

            if (触发帧 == 1)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 2f), "二技能抓取", 绑定角色, this,
                new float[] { 0f,7f}, 0.2f, 200, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 2f, "抓取受击1", 2f, "面麻组合技抓取", 攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 1, "暂无", "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 2f), "二技能抓取", 绑定角色, this,
                new float[] { 0f,9f }, 0.2f, 100, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 6f, "空中受击1", 2f, "面麻组合技抓取", 攻击方向 * -2.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 0, "打击", 1, "暂无", "暂无", "暂无");
            }

            if (触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 2f), "二技能抓取", 绑定角色, this,
                new float[] { 0f, 9f }, 0.2f, 300, 2, "二技能", true, "面麻组合技抓取", "固定抓取", 0f, "空中受击1", 2f, "面麻组合技抓取", 攻击方向 * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "两次", 1, 1, "打击", 1, "闪白", "暂无", "暂无");
                // Shakes the screen at level 1 together with the last grab hit. The finisher at
                // event 6 uses level 2.
                战斗通用事件.Instance.屏幕抖动("", 1);
            }

            if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "二技能", 绑定角色, this,
                new float[] { 0f, 6f }, 0.2f, 200, 1, "二技能", "浮空", 3.5f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "浮空", 3.5f, "空中受击2", "面麻组合技抓取", "水平击退", 1, 1, 15f, 10, "水平吸附", 4f * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 2, "打击", 5, "暂无", "暂无");
            }

            if (触发帧 == 41)
            {
                // This is the only call that passes a non-zero value (-5f) to 特效单次限位. All the
                // other calls pass 0f.
                特效单次限位(-5f);
            }

            if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 3f), "二技能", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 300, 1,
                    "二技能", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击1", "暂无", 2f, "空中受击2", "", "水平击退", 1, 1, 15f, 20, "水平吸附", -2f * 攻击方向, 0.1f, 20f, 0.2f, 0, "两次", 2, 1, "打击", 5, "暂无", "暂无");
            }

            if (触发帧 == 6)
            {
                // The combo finisher has the highest damage value in the file (700) and passes
                // "定格".
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3.5f), "二技能", 绑定角色, this,
                    new float[] { 0f, 8f }, 0.2f, 700, 1, "二技能", "击飞", 14f, "空中受击2", "击飞", 16f, "空中受击2", "击飞", 16f, "空中受击1", "暂无", 3f, "空中受击2", "", "水平击退", 1, 1, 15f, 20, "水平吸附", -3f * 攻击方向, 0.2f, 30f, 0.35f, 0, "定格", 1, 3, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Requires Camera.main to exist and to carry a RadialBlur component. Otherwise
                // this call dereferences null, and the exception stops the rest of this event
                // after the shake has already run.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "一技能普通")
        {
            if (触发帧 == 0)
            {
                // In both 一技能 clips, event 0 only runs 特效单次限位, and the two hits follow at events 1
                // and 2.
                特效单次限位(0f);
            }

            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "一技能", 绑定角色, this,
                new float[] { 0f, 6f }, 0.15f, 40, 1, "一技能", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20, "中心吸附", 0f * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                // The second hit of 一技能普通 passes the "二技能" tags and a box of 11 by 3. The 一技能强化
                // version below is larger (13.5 by 4) with slightly higher launch values.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "二技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 100, 1,
                    "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 15f, "空中受击1", "", "水平击退", 1, 1, 18f, 15f, "暂无", 0f, 0.2f, 20f, 0.2f, 0, "两次", 3, 1, "暂无", 1, "闪黑", "暂无");
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "一技能强化")
        {
            if (触发帧 == 0)
            {
                特效单次限位(0f);
            }

            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "一技能", 绑定角色, this,
                    new float[] { 0f, 7f }, 0.15f, 40, 1, "一技能", "浮空", 2.8f, "空中受击1", "浮空", 2.8f, "空中受击1", "浮空", 2.8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 20, "中心吸附", 0f * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13.5f, 4f), "二技能", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 100, 1,
                    "二技能", "击飞", 14f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 15f, "空中受击1", "", "水平击退", 1, 1, 18f, 15f, "暂无", 0f, 0.2f, 20f, 0.2f, 0, "两次", 3, 1, "暂无", 1, "闪黑", "暂无");
            }
        }

        //必杀技
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "奥义特写")
        {
            if (触发帧 == 1)
            {
                // At event 1 of 奥义特写, no box is created; it only calls 抓取回调 on 绑定角色 with an empty
                // string and two nulls.
                绑定角色.抓取回调("", null, null);
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "奥义爆炸")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 6f), "奥义", 绑定角色, this,
                    new float[] { 0f, 12f }, 0.15f, 220, 1, "奥义", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1,2f, 15, "暂无", 0f * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 2)
            {
                // The second explosion box is wider than the first (40 versus 35) and carries a
                // higher damage value (300 versus 220).
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 6f), "奥义", 绑定角色, this,
                    new float[] { 0f, 12f }, 0.15f, 300, 1, "奥义", "击飞", 15f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 65f, 5f, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.1f, 0, "单次", 2, 1, "暂无", 1, "暂无", "暂无");
            }

            if (触发帧 == 3)
            {
                // After both explosion boxes, event 3 calls 动画停止解除 on 绑定角色.
                绑定角色.动画停止解除();
            }
        }
        else if (((UnityEngine.Object)特效动画.GetCurrentAnimatorClipInfo(0)[0].clip).name == "阴九尾")
        {
        if (触发帧 == 1)
        {
            // The first 阴九尾 hit sits 1.5 units behind the base (x minus 1.5 times 攻击方向). The later
            // hits reach far ahead at offsets of 20, 18 and 19.
            生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2.5f), "奥义", 绑定角色, this,
                new float[] { 0f, 8f }, 0.2f, 200, 1, "奥义", "击飞", 18f, "空中受击2", "击飞", 20f, "空中受击2", "击飞", 20f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 60f, 5, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.3f, 0, "单次", 2, 1, "打击", 5, "暂无", "暂无");
        }

        if (触发帧 == 2)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 20f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 2.5f), "奥义", 绑定角色, this,
                new float[] { 0f,9f }, 0.25f, 200, 1, "奥义", "浮空", 4.5f, "空中受击1", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 5, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.2f, 0, "单次", 1, 1, "打击", 5, "暂无", "暂无");
        }

        if (触发帧 == 3)
        {
            生成攻击框(new Vector2(特效底座.transform.position.x + 18f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 2.5f), "奥义", 绑定角色, this,
                new float[] { 0f,9f }, 0.25f, 200, 1, "奥义", "浮空", 4.5f, "空中受击1", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 5, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.2f, 0, "单次", 1, 1, "打击", 5, "暂无", "暂无");
        }

        if (触发帧 == 4)
        {
            // This final 阴九尾 box is the longest in the file at 43 units wide.
            生成攻击框(new Vector2(特效底座.transform.position.x + 19f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(43f, 3f), "奥义", 绑定角色, this, new float[] { 0f,10f }, 0.15f, 300, 1,
                "奥义", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 35f, 5, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.2f, 0, "两次", 2, 1, "暂无", 1, "暂无", "暂无");
        }
        }
    }

    /// <summary>
    /// Overrides with an empty body and does not call the base version, so a hit reported to this
    /// effect triggers nothing here.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
    }

    /// <summary>
    /// Also left empty without calling the base version, so named effect events sent to this script
    /// have no result.
    /// </summary>
    public override void 特效事件(string 效果)
    {
    }
}

/*
 * Runs one Character subclass: input overrides pick which attack stage to enter, and the
 * animation-event handler spawns hit boxes, grab boxes, effects and sounds for that stage frame by
 * frame. Grab boxes tagged "神威抓取命中检测" report hits to 抓取回调, which stores the target in 神威抓取目标,
 * hides its base sprite and starts 神威抓取计时 at 2 seconds. While that timer is positive, the normal
 * attack, skill one and skill two inputs branch into follow-up stages that throw the held targets.
 * Update counts the timer down and throws the targets itself if it runs out. Update also fires a
 * one-time ultimate when the "强者" form drops below 30% health.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class 虎皮 : Character
{
    // 神威抓取计时
    public float 神威抓取计时;
    // 神威抓取目标
    public List<Character> 神威抓取目标;
    // 是否强者大蒸
    bool 是否强者大蒸 = false;

    // 角色属性初始赋值 A
    protected override void Awake()
    {
        base.Awake();
    }
    // 角色属性初始赋值 B

    // 角色加载控制 A
    protected override void Start()
    {
        base.Start();
        // Sends the first three entries of 技能图标 to the UI for this character's 角色控制方, so 技能图标 must
        // hold at least three icons.
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }
    // 角色加载控制 B

    // 角色生成物控制 A
    protected override void Update()
    {
        base.Update();
        // 神威抓取计时
        if (神威抓取计时 > 0)
        {
            // Counts down by frame time. The skill inputs can cut the timer to 0.5 and animation
            // events can set it to 0 outright, but only a countdown that crosses zero here runs
            // the release below.
            神威抓取计时 = 神威抓取计时 - Time.deltaTime;
            // Both skill bars show the remaining hold as a fraction of the 2-second grab: 2 s
            // gives 1.0, 1 s gives 0.5 and 0.5 s gives 0.25.
            一技能黄条值 = 神威抓取计时 / 2;
            二技能黄条值 = 神威抓取计时 / 2;
            // Reached only when the countdown itself expires. Events that set the timer to 0
            // directly skip this block and do their own release instead.
            if (神威抓取计时 <= 0)
            {
                // Clamps the overshoot from the last frame so the timer ends at exactly 0.
                神威抓取计时 = 0;
                播放音效(30, 1f);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y + 0.5f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                // Release loop. Each held target that is still alive gets its base sprite made
                // opaque again (抓取回调 set alpha 0), is placed 0.5 units ahead along 攻击方向.x and is
                // launched with 击飞. With the base at x = 10 facing left (攻击方向.x = -1), the target
                // lands at x = 9.5.
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    // Dead targets are skipped, but the Clear below still removes them, so their
                    // base sprite keeps alpha 0.
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y, 0);
                        // The unqualified 角色位置 is this character's own, so the target's body goes
                        // 0.5 above this character's body height, while its base takes this
                        // character's base y.
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 角色位置.position.y + 0.5f, 0);
                        神威抓取目标[i].击飞(2, 8, "空中受击1");
                    }
                }
                // Emptying the list ends the hold; only 抓取回调 adds to it again.
                神威抓取目标.Clear();
            }
        }
        else
        {
            // While no grab is held, both bars stay at 0.
            一技能黄条值 = 0;
            二技能黄条值 = 0;
        }
        // 强者形态低血量触发奥义
        if (强化形态 == "强者" && 当前血量 < 0.3f * 总血量 && !是否强者大蒸 && 受击状态 != "抓取" && !是否时停)
        {
            // One-shot ultimate: it needs 强者 form, health under 30% of 总血量 (under 300 when the
            // total is 1000), no grab on this character and no time-stop. The flag latches true
            // first and nothing shown resets it, so the ultimate fires once per instance.
            是否强者大蒸 = true;
            替身();
            // Snaps the base to the fixed world point (0, -2) before the 奥义 stage starts.
            底座位置.position = new Vector3(0, -2, 0);
            攻击转阶段("奥义", "奥义", 0);
            // The points are zeroed here because the stage is entered directly through 攻击转阶段
            // rather than through 使用奥义. The status UI is refreshed afterwards so it shows the
            // change.
            当前奥义点数 = 0;
            落地();
            显示UI脚本.Instance.状态UI更新();
            // Level 3 is set here, and 霸体更新 keeps it at 3 for as long as 奥义 plays.
            霸体等级 = 3;
            自身卡肉(2);
        }
    }
    protected override void 霸体更新()
    {
        // The base result is then adjusted by the current animation. The 奥义 rule comes first, and
        // neither later rule matches 奥义, so its level 3 survives.
        base.霸体更新();
        if(霸体等级 < 3 && 当前动画名 == "奥义")
        {
            霸体等级 = 3;
        }
        // Skill stages and skill slide attacks are forced to exactly level 1 when 是否霸体 is false,
        // which lowers a 3 or raises a 0.
        if (霸体等级 != 1 && !是否霸体)
        {
            if(当前动画名 == "一技能1段" || 当前动画名 == "二技能1段" || 当前动画名 == "二技能2段" ||
               当前动画名 == "一技能2段" || 当前动画名 == "一技能滑普攻" || 当前动画名 == "二技能滑普攻")
            {
                霸体等级 = 1;
            }
        }
        // Normal attack stages drop any positive level to 0 under the same 是否霸体 condition.
        if (霸体等级 >= 1 && !是否霸体)
        {
            if (霸体等级 >= 1 && (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" || 当前动画名 == "普攻3段" || 当前动画名 == "普攻4段"))
            {
                霸体等级 = 0;
            }
        }
    }
    // 角色生成物控制 B

    // 动画事件——触发帧 A
    public override void A动画事件(int 触发帧)
    {
        // Events are keyed by animation name and trigger frame, and a frame with no branch for the
        // current animation does nothing. Offsets are multiplied by 攻击方向.x, so boxes and effects
        // mirror with facing.
        if (当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 1.5f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                播放音效(27, 28, 29, 1f);
            }
        }
        if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                播放音效(0, 1, 1f);
                生成攻击框(new Vector2(底座控制.transform.position.x + 1.8f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.0f, 1.5f), "普攻1段", this, new float[] { 0f, 6f }, 0.12f, 100, 0,
                        "普攻", "击飞", 2f, "空中受击1", "僵直", 0.4f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, -8f, 15f,
                        "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0.2f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻1段", this, new float[] { 0f, 6.5f }, 0.12f, 40, 0,
                        "普攻", "击飞", 4f, "空中受击1", "僵直", 0.4f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f,
                        "暂无", 0, 0, 0, 0, 0, "暂无", 1, 0, "斩击", 1, "暂无", "暂无");
            }
        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                水平冲刺(1.5f, 20, 20);
                播放音效(2, 3, 1f);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 3.3f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(9.7f, 1.5f), "普攻2段", this, new float[] { 0f, 6f }, 0.1f, 120, 0,
                        "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 8f,
                        "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "斩击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // Integer Range(0, 2) excludes 2, so each of the two sound pairs has equal odds.
                int signal = UnityEngine.Random.Range(0, 2);
                if (signal == 0)
                    播放音效(4, 5, 1f);
                else
                    播放音效(6, 7, 1f);

                水平冲刺(1.8f, -25, 20);
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(13f, 1.5f), "普攻2段", this, new float[] { 0f, 5.5f }, 0.1f, 140, 0,
                        "普攻", "击飞", 7f, "空中受击1", "僵直", 0.5f, "地面受击1", "击飞", 9f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, -26f, 8f,
                        "暂无", 0, 0, 0, 0, 0, "单次", 2, 2, "斩击", 1, "暂无", "暂无");
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {
                int signal = UnityEngine.Random.Range(0, 2);
                if (signal == 0)
                    播放音效(8, 9, 1f);
                else
                    播放音效(10, 11, 1f);

                水平冲刺(2f, 20, 15);
            }
            if (触发帧 == 2)
            {
                // Stage 3 is a grab box tagged "神威抓取命中检测". A hit goes to 抓取回调, and the 2-second
                // timer it starts is what lets 使用普攻 continue into 普攻4段.
                生成抓取框(new Vector2(底座控制.transform.position.x + 1.2f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 2.4f), "普攻3段", this, new float[] { 0f, 7 }, 0.2f, 150, 2,
                        "普攻", false, "虎皮抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "虎皮抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f,
                        0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "神威抓取命中检测");
            }
        }
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                // Sets a 1-second hold so that Update releases the targets on its own if frame 11
                // has not fired by then. While it counts, both bars show 0.5.
                神威抓取计时 = 1;
                起跳(3, 20, 10);
                int signal = UnityEngine.Random.Range(0, 2);
                if (signal == 0)
                    播放音效(12, 13, 1f);
                else
                    播放音效(14, 15, 1f);
            }
            if (触发帧 == 11)
            {
                // Zeroing the timer first stops Update from running a second release. This throw
                // places targets 3 units ahead with the body 3 up, instead of 0.5.
                神威抓取计时 = 0;
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 5f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y + 3f, 0);
                        神威抓取目标[i].击飞(2, 2, "空中受击1");
                    }
                }
                神威抓取目标.Clear();
            }
            if (触发帧 == 2)
            {
                // The box is fixed in place ("不跟随") 3 units ahead, the same offset frame 11 uses
                // to place thrown targets.
                生成攻击框(new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y), "不跟随", new Vector2(8, 2), "普攻", this, new float[] {0, 7 }, 0.2f, 250, 0,
                        "普攻", "击飞", 11, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 10, "空中受击1", "虎皮抓取", "水平击退", 0, 1, 10, 5,
                        "暂无", 0f, 0.1f, 15f, 0.2f, 0.15f, "定格", 1, 3, "打击", 4, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                起跳(5, -20, 10);
            }
            if(触发帧 == 4)
            {
                落地();
            }
        }
        else if(当前动画名 == "一技能滑普攻")
        {
            if (触发帧 == 1)
            {
                // Short invulnerability at the start of the slide, before the long dash on frame
                // 2.
                定时无敌(0.2f);
            }
            if (触发帧 == 2)
            {
                int signal = UnityEngine.Random.Range(0, 2);
                if (signal == 0)
                    播放音效(8, 9, 1f);
                else
                    播放音效(10, 11, 1f);
                水平冲刺(13f, 50f, 35f);

                // Frames 2 and 3 both spawn grab boxes with the same callback tag, so either one
                // can add targets and reset the hold to 2 seconds.
                生成抓取框(new Vector2(底座控制.transform.position.x + 1.0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(8f, 2.3f), "普攻3段", this, new float[] { 0f, 7 }, 0.2f, 150, 2,
                        "普攻", false, "虎皮抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "虎皮抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f,
                        0, 0, "单次", 1, 2, "暂无", 1, "暂无", "暂无", "神威抓取命中检测");
            }
            if (触发帧 == 3)
            {
                生成抓取框(new Vector2(底座控制.transform.position.x + 2.2f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.5f, 2f), "普攻3段", this, new float[] { 0f, 7f }, 0.2f, 150, 2,
                        "普攻", false, "虎皮抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "虎皮抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f,
                        0, 0, "单次", 1, 2, "暂无", 1, "暂无", "暂无", "神威抓取命中检测");
            }
        }
        else if (当前动画名 == "二技能滑普攻")
        {
            if (触发帧 == 1)
            {
                定时无敌(0.2f);
                水平冲刺(3, 30, 25);
                起跳(2, 20, 20);
            }
            if (触发帧 == 2)
            {
                int signal = UnityEngine.Random.Range(0, 2);
                if (signal == 0)
                    播放音效(8, 9, 1f);
                else
                    播放音效(10, 11, 1f);

                生成抓取框(new Vector2(底座控制.transform.position.x + 1.0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(8f, 2.3f), "普攻3段", this, new float[] { 0f, 7 }, 0.2f, 150, 2,
                        "普攻", false, "虎皮抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "虎皮抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f,
                        0, 0, "单次", 1, 2, "暂无", 1, "暂无", "暂无", "神威抓取命中检测");
            }
            if (触发帧 == 3)
            {
                生成抓取框(new Vector2(底座控制.transform.position.x + 2.2f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.5f, 2f), "普攻3段", this, new float[] { 0f, 7f }, 0.2f, 150, 2,
                        "普攻", false, "虎皮抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "虎皮抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f,
                        0, 0, "单次", 1, 2, "暂无", 1, "暂无", "暂无", "神威抓取命中检测");
                水平冲刺(4, 30, 20);
                起跳(5, -25, 25);
            }
            if (触发帧 == 4)
            {
                落地();
            }
        }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)
            {
                GameObject 生成物 = 技能预制体[0];
                播放音效(16, 17, 1f);
                生成攻击特效(生成物, new Vector2(底座位置.position.x + 5 * 攻击方向.x, 底座位置.position.y),
                             new Vector2(1, 1), (int)攻击方向.x, "一技能火", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "一技能2段")
        {
            if (触发帧 == 0)
            {
                播放音效(18, 19, 1f);
                // GetComponent returns null when the main camera has no RadialBlur, so the camera
                // must carry that component for this call.
                Camera.main.GetComponent<RadialBlur>().径向模糊(2, 0.8f);
            }
            if (触发帧 == 1)
            {
                // This stage is entered from 使用一技能 with the timer cut to 0.5, and zeroing it here
                // stops Update from releasing the same targets again. Unlike the other releases,
                // targets also get 卡肉(0.4f) before 击飞.
                神威抓取计时 = 0;
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y + 4f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y + 2f, 0);
                        神威抓取目标[i].卡肉(0.4f);
                        神威抓取目标[i].击飞(2, 2, "空中受击1");
                    }
                }
                神威抓取目标.Clear();
                // In 强者 form, 技能冷却 is called again with 1, after 使用一技能 passed 10 on entry.
                if (强化形态 == "强者")
                    技能冷却("一技能", 1);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 6.5f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(12, 2), "一技能", this, new float[] { 0, 7 }, 0.1f, 160, 1,
                        "一技能", "击飞", 3, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 8, 10,
                        "暂无", 0, 0, 0, 0, 0, "暂无", 1, 4, "属性", 1, "暂无", "暂无");
            }
            else if(触发帧 == 3)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 7 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(13, 2), "一技能", this, new float[] { 0, 8 }, 0.15f, 200, 1,
                        "一技能", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 15,
                        "暂无", 0, 0, 0, 0.15f, 0, "暂无", 1, 4, "属性", 1, "闪红", "暂无");
            }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 1)
            {
                播放音效(20, 21, 1f);
                // Hangs in the air and teleports via 四面瞬移 on the same frame. The shrink effect and
                // the 0.3 hide in 使用二技能 come before this.
                滞空(3);
                四面瞬移(0, 8, 2);
                // Only 强者 form adds the 追踪范围内敌方 call.
                if(强化形态 == "强者")
                    追踪范围内敌方(6, 3);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 1.5f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
            }

            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 7f }, 0.1f, 200, 1,
                        "二技能", "浮空", 3.5f, "空中受击1", "僵直", 0.7f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 15,
                        "暂无", 0, 0, 0, 0.05f, 0, "单次", 1, 4, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 21)
            {
                GameObject 生成物 = 技能预制体[0];
                生成攻击特效(生成物, new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "起爆符1", this, 角色归属, "暂无", 0);
            }
            if (触发帧 == 22)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 8f }, 0.1f, 250, 1,
                        "二技能", "击飞", 11, "空中受击1", "僵直", 0.7f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 15,
                        "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 4, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                起跳(5, -25, 25);
            }
            if (触发帧 == 4)
            {
                落地();
            }
        }
        else if (当前动画名 == "二技能2段")
        {
            if (触发帧 == 1)
            {
                播放音效(22, 23, 1f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(2, 1.2f);
                // Entered from 使用二技能 with the timer at 0.5; zeroing it here has the same purpose
                // as in 一技能2段.
                神威抓取计时 = 0;
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 4.5f * 攻击方向.x, 底座位置.position.y + 4f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座控制.底座贴图.color = new Color(1, 1, 1, 1);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 4.5f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 4.5f * 攻击方向.x, 底座位置.position.y + 2f, 0);
                        神威抓取目标[i].击飞(2, 2, "空中受击1");
                    }
                }
                神威抓取目标.Clear();
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 3 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(12, 2), "二技能", this, new float[] { 0, 7 }, 0.1f, 140, 1,
                        "二技能", "浮空", 2.5f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 2, 15,
                        "暂无", 0, 0, 0, 0, 0, "暂无", 1, 1, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 21)
            {
                GameObject 生成物 = 技能预制体[0];
                生成攻击特效(生成物, new Vector2(底座位置.position.x + 5 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "起爆符2", this, 角色归属, "暂无", 0);
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 3 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(13, 2), "二技能", this, new float[] { 0, 8f }, 0.15f, 150, 1,
                        "二技能", "击飞", 12, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 15,
                        "暂无", 0, 0, 0, 0.15f, 0, "暂无", 1, 2, "打击", 1, "暂无", "暂无");
            }
        }
        else if (当前动画名 == "奥义")
        {
            if(触发帧 == 1)
            {
                // Starts a 3.2 time-stop and hides the character. Frame 5 undoes the hide with
                // 消失解除 and restores the camera that 镜头特写 zooms here.
                时停(3.2f);
                消失();
                // The result of MyTools.生成随机数 picks the sound: 0 maps to 24, 1 maps to 25, and any
                // other value maps to 26.
                int signal = MyTools.生成随机数(0, 2);
                if(signal == 0)
                    播放音效(24, 1f);
                else if(signal == 1)
                    播放音效(25, 1f);
                else
                    播放音效(26, 1f);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 4f), 20, 2f, 0.7f, 20);
            }
            if(触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Loads the "通灵印" prefab through Resources on every call, and Resources.Load
                // returns null if no asset with that name exists.
                生成纯特效(UnityEngine.Resources.Load<GameObject>("通灵印"), new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1.2f, 1.2f), (int)攻击方向.x, "通灵印", "不跟随", this, "底特效层");
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "奥义特效", this, 角色归属, "暂无", 0);
            }
            if (触发帧 == 3)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 1.5f), new Vector2(1, 1), (int)攻击方向.x, "缩小", "不跟随", this, "顶特效层");
            }
            if(触发帧 == 4)
            {
                动画停止();
            }
            if(触发帧 == 5)
            {
                战斗通用事件.Instance.镜头恢复();
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 1.5f), new Vector2(1, 1), (int)攻击方向.x, "放大", "不跟随", this, "顶特效层");
                消失解除();
            }
        }
    }
    // 动画事件——触发帧 B

    // 输入指令——使用普攻 A
    public override void 使用普攻()
    {
        // Combo chain: each step needs 普攻可接 and clears it on entry, so one press advances at most
        // one stage.
        if (受击状态 == "无")
        {
            // Checked before the plain idle case, so an idle press while a grab is held goes
            // straight to 普攻4段.
            if (攻击状态 == "无" && 神威抓取计时 > 0)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
                return;
            }
            else if (攻击状态 == "无")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
                return;
            }
            else if (攻击状态 == "普攻1段" && 普攻可接 == true)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
                return;
            }
            else if (攻击状态 == "普攻2段" && 普攻可接 == true)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
                return;
            }
            else if (攻击状态 == "普攻3段" && 普攻可接 == true)
            {
                // Stage 3 continues only while a grab is held. Without one, the press is ignored
                // and the chain stops at stage 3.
                if(神威抓取计时 > 0)
                {
                    普攻可接 = false;
                    攻击转阶段("普攻4段", "普攻4段", 0);
                    return;
                }
            }

            else if (攻击状态 == "一技能1段" && 普攻可接 == true)
            {
                普攻可接 = false;
                攻击转阶段("一技能滑普攻", "一技能滑普攻", 0);
                // The slide follow-ups write the cooldown timer directly (12) instead of calling
                // 技能冷却.
                一技能冷却计时 = 12; return;
            }
            else if (攻击状态 == "二技能1段" && 普攻可接 == true)
            {
                普攻可接 = false;
                攻击转阶段("二技能滑普攻", "二技能滑普攻", 0);
                二技能冷却计时 = 12; return;
            }
        }
    }
    // 输入指令——使用普攻 B

    // 输入指令——使用技能 A
    public override void 使用一技能()
    {
        if(受击状态 == "无")
        {
            if(攻击状态 == "无" || 一技能可接)
            {
                // The two paths exclude each other by the grab timer. With no hold, the press
                // enters 一技能1段 with cooldown 12; with a hold, the block below takes over.
                if(一技能冷却计时 <= 0 && 神威抓取计时 <= 0)
                {
                    技能冷却("一技能", 12);
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0 && 神威抓取计时 > 0)
                {
                    // Cutting the hold to 0.5 leaves Update a short fallback release if frame 1 of
                    // 一技能2段 does not zero the timer first.
                    神威抓取计时 = 0.5f;
                    技能冷却("一技能", 10);
                    攻击转阶段("一技能2段", "一技能2段", 0);
                }
            }
        }
    }
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0 && 神威抓取计时 <= 0)
                {
                    // This path sets 二技能冷却计时 directly, while the grab path below goes through
                    // 技能冷却.
                    二技能冷却计时 = 10;
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 1.5f), new Vector2(1, 1), (int)攻击方向.x, "缩小", "不跟随", this, "顶特效层");
                    // Hides the character for 0.3 right after the shrink effect.
                    定时消失(0.3f);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0 && 神威抓取计时 > 0)
                {
                    // Same 0.5 fallback as in 使用一技能, covering the case where frame 1 of 二技能2段
                    // never fires.
                    神威抓取计时 = 0.5f;
                    技能冷却("二技能", 10);
                    攻击转阶段("二技能2段", "二技能2段", 0);
                }
            }
        }
    }
    public override void 使用秘卷()
    {
        base.使用秘卷();
    }
    public override void 使用通灵()
    {
        base.使用通灵();
    }
    public override void 使用奥义()
    {
        base.使用奥义();
    }
    public override void 使用替身()
    {
        base.使用替身();
    }
    // 输入指令——使用技能 B

    // 输入指令—— 使用子技能 A
    public override void 使用子技能一()
    {
        // Needs 子技能一可接, which is consumed on entry, plus either 秘卷通灵可接 or an idle attack state.
        // The sub-skill UI for this 角色归属 is closed at the same time.
        if (受击状态 == "无")
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                if (子技能一可接)
                {
                    子技能一可接 = false;
                    攻击转阶段("子技能一1段", "子技能一1段", 0);
                    显示UI脚本.Instance.子技能关闭(角色归属);
                }
            }
        }
    }
    public override void 使用子技能二()
    {

    }
    // 输入指令—— 使用子技能 B

    // 特殊事件——命中回调 A
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {

    }
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Only this tag is handled, and every grab box in A动画事件 uses it. The target is listed for
        // release, and its base sprite is made transparent (alpha 0) until a release sets alpha
        // back to 1.
        if(回调效果 == "神威抓取命中检测")
        {
            神威抓取目标.Add(命中目标);
            命中目标.底座控制.底座贴图.color = new Color(1, 1, 1, 0);
            if (神威抓取目标 != null)
            {
                // Each grab hit resets the hold to 2 seconds, so a new hit during a hold extends
                // it.
                神威抓取计时 = 2;
                显示UI脚本.Instance.字幕显示("得手了！", 1.5f);
            }
        }
    }
    // 特殊事件——命中回调 B
}

/*
 * Drives one fighter built on Character: Update runs down the hold and charge timers and scans for
 * low-health enemies every half second, the 使用… overrides turn button presses into attack states
 * through 攻击转阶段, and A动画事件 reacts to numbered animation frames by spawning effects, hit boxes and
 * grab boxes. State is shared between these paths. 斩杀目标 is filled by the scan and rebuilt, then
 * cleared, by the 子技能二 and 奥义死终 frame events. 普攻抓取命中 is set by 抓取回调 and read on a later frame of
 * 普攻4段. 当前骨墙 is stored by one 一技能1段 frame and moved by 命中回调 when the next frame's detection box
 * hits.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;





public class 骨王 : Character
{
    /// <summary>
    /// Counts up to 0.5 s in Update. Each time it passes 0.5 it resets to 0 and one enemy scan
    /// runs, so scans happen about twice a second.
    /// </summary>
    public float 斩杀检测计时;
    /// <summary>
    /// Set to 0.2 when the skill button is pressed again during 一技能1段. While it is above 0, frames
    /// 2 and 3 of that animation use the far wall and the wider detection box.
    /// </summary>
    public float 一技能长按计时;
    /// <summary>
    /// Set to 5 on frame 0 of 子技能一. Update turns the time left into 当前能量 on a 0–100 scale.
    /// </summary>
    public float 子技能蓄力计时;
    public List<Character> 神威抓取目标;
    /// <summary>
    /// Cleared on frame 1 of 普攻4段 and set by 抓取回调. Frame 4 of 普攻4段 branches to 普攻5段 only when it is
    /// true.
    /// </summary>
    bool 普攻抓取命中;
    /// <summary>
    /// True when the 子技能二 icon shown is 技能图标[5] (28% threshold, 4+ points) and false for 技能图标[4]
    /// (13%, 2+ points). Update uses it to swap or withdraw the icon as points change.
    /// </summary>
    bool 是否死终图标;
    /// <summary>
    /// Holds one entry added by the Update scan. The 子技能二 and 奥义死终 frame events clear it, refill it
    /// with every qualifying enemy, strike them, then clear it again.
    /// </summary>
    public List<Character> 斩杀目标;
    /// <summary>
    /// Filled with every Character in the scene, allies included. Each use filters entries by
    /// comparing 角色归属.
    /// </summary>
    Character[] 全体敌方;
    public SpriteRenderer 等级标志;
    /// <summary>
    /// The object returned by 生成攻击特效 on frame 2 of 一技能1段. 命中回调 moves its 特效底座, so it must be
    /// assigned before the frame 3 detection box can hit.
    /// </summary>
    private GameObject 当前骨墙;


    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        显示UI脚本.Instance.能量条图标更新(角色控制方, 技能图标[6]);
        显示UI脚本.Instance.替身图标更新(角色控制方, 技能图标[7]);
        // 子技能一 starts out usable. Frame 5 of 子技能一 clears this flag, and nothing in this class sets
        // it true again.
        子技能一可接 = true;
        显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[3]);
        显示UI脚本.Instance.状态UI更新();
    }

    protected override void Update()
    {
        base.Update();
        if (一技能长按计时 > 0)
        {
            // Clamped to exactly 0 so the > 0 checks elsewhere turn false once the 0.2 s window
            // ends.
            一技能长按计时 -= Time.deltaTime;
            if (一技能长按计时 < 0) { 一技能长按计时 = 0; }
        }

        // Charge only counts down during 子技能一 and outside a time stop. Example: with 3 s left,
        // 当前能量 = (5 − 3) / 5 × 100 = 40.
        if (子技能蓄力计时 > 0 && !是否时停 && 攻击状态 == "子技能一")
        {
            子技能蓄力计时 -= Time.deltaTime;
            当前能量 = (5 - 子技能蓄力计时) / 5 * 100;
            显示UI脚本.Instance.状态UI更新();
        }
        else if (子技能蓄力计时 != 0)
        {
            子技能蓄力计时 = 0;
            当前能量 = 0;
            显示UI脚本.Instance.状态UI更新();
        }


        // The scan clock pauses during a time stop and while 子技能二 plays.
        if (斩杀检测计时 < 0.5 && !是否时停 && 攻击状态 != "子技能二")
        {
            斩杀检测计时 += Time.deltaTime;
            if (斩杀检测计时 > 0.5) 
            {
                斩杀检测计时 = 0;
                // Scanning only happens while 子技能二 is not yet unlocked. The break stops at the
                // first match, so each scan adds at most one target.
                if (!子技能二可接)
                {
                    Character[] 同场景角色 = GameObject.FindObjectsOfType<Character>();
                    for (int i = 0; i < 同场景角色.Count(); i++)
                    {
                        if (同场景角色[i].角色归属 != 角色归属 && 同场景角色[i].当前血量 > 0)
                        {
                            // The 28% test with 4+ points comes first. Example: 总血量 1000 and 当前血量
                            // 200 gives 200 ≤ 280, which unlocks with icon [5] when 4 points are
                            // held. With 3 points the fallback needs ≤ 130, so nothing unlocks
                            // until health drops further.
                            if (当前奥义点数 >= 4 && 同场景角色[i].当前血量 <= 同场景角色[i].总血量 * 0.28f)
                            {
                                斩杀目标.Add(同场景角色[i]);
                                print("斩杀目标获取");
                                子技能二可接 = true;
                                显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[5]);
                                是否死终图标 = true;
                                显示UI脚本.Instance.状态UI更新();
                                break;
                            }
                            else if (当前奥义点数 >= 2 && 同场景角色[i].当前血量 <= 同场景角色[i].总血量 * 0.13f)
                            {
                                斩杀目标.Add(同场景角色[i]);
                                print("斩杀目标获取");
                                子技能二可接 = true;
                                显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[4]);
                                是否死终图标 = false;
                                显示UI脚本.Instance.状态UI更新();
                                break;
                            }
                        }
                    }
                }

            }
        }
        // Keeps the unlocked icon in step with 当前奥义点数 without re-checking enemy health. Reaching
        // exactly 4 upgrades the 13% icon. Dropping below 4 withdraws the 28% icon outright rather
        // than falling back to the 13% one, and the next scan can unlock it again. Dropping below
        // 2 withdraws either icon.
        if(子技能二可接)
        {
            if (当前奥义点数 == 4 && 是否死终图标 == false)
            {
                显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[5]);
                是否死终图标 = true;
            }
            else if(当前奥义点数 < 4 && 是否死终图标)
            {
                子技能二可接 = false;
                显示UI脚本.Instance.子技能关闭(角色归属, 2);
            }
            else if (当前奥义点数 < 2)
            {
                子技能二可接 = false;
                显示UI脚本.Instance.子技能关闭(角色归属, 2);
            }
        }
        // Once 普攻可接 opens during 子技能一, any movement input restarts 子技能一 through 攻击转阶段. Clearing
        // 普攻可接 first means this happens once per opening.
        if(攻击状态 == "子技能一" && 普攻可接)
        {
            if(底座控制.输入方向.x != 0 || 底座控制.输入方向.y != 0)
            { 
                普攻可接 = false;
                攻击转阶段("子技能一", "子技能一", 112);
            }
        }
        
    }

    protected override void 霸体更新()
    {
        base.霸体更新();
        // Reads the name of the first clip playing on animator layer 0. The checks below compare
        // against it.
        string 动画名 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        // Animation names set 霸体等级 in order: the 奥义 animations raise it to 3, the skill animations
        // set it to 1 when 是否霸体 is false, and the normal-attack stages drop it to 0. The name
        // lists do not overlap, so at most one of the three checks changes the level.
        if (霸体等级 < 3)
        {
            if (动画名 == "奥义" || 动画名 == "通灵黑山羊" || 动画名 == "奥义死终")
            {
                霸体等级 = 3;
            }
        }
        if (霸体等级 != 1 && 是否霸体 == false)
        {
            if (动画名 == "一技能1段" || 动画名 == "二技能1段" || 动画名 == "子技能一" || 动画名 == "子技能二")
            {
                霸体等级 = 1;
            }
        }
        if (霸体等级 >= 1 && 是否霸体 == false)
        {
            if (动画名 == "普攻1段" || 动画名 == "普攻2段" || 动画名 == "普攻3段" || 动画名 == "普攻4段" || 动画名 == "普攻5段" || 动画名 == "普攻6段")
            {
                霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Called with frame numbers placed in the animations and dispatched on 当前动画名. Within 子技能一, 31
    /// and 41 are separate events from 3 and 4, not sub-steps.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                播放音效(31, 32);
            }
        }
        else if (当前动画名 == "替身")
        {
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "替身特效", "不跟随", this);
            }
        }
        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                播放音效(2, 3);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 2.4f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻1段特效", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                播放音效(2, 3);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 2.4f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻1段特效", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {
                播放音效(2, 3);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1.0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻3段特效", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                播放音效(6, 7);
                // Resetting on frame 1 keeps a grab from an earlier 普攻4段 from triggering the
                // branch to 普攻5段.
                普攻抓取命中 = false;
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 10 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(24.7f, 1.5f), "普攻3段", this, new float[] { 0f, 9f }, 0.1f, 40, 0, "普攻", "浮空", 2f, "空中受击2", "僵直", .6f, "地面受击2", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 5, 10f, "水平吸附", -6 * 攻击方向.x, 0.1f, 25f, 0, 0, "单次", 1, 1, "暂无", 5, "暂无", "暂无");
            }
            else if (触发帧 == 3 )
            {
                // The last argument is the key that 抓取回调 matches to set 普攻抓取命中.
                生成抓取框(new Vector2(底座控制.transform.position.x + 6 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(16f, 1.5f), "普攻", this, new float[] { 0f, 6f }, 0.15f, 150, 1, "普攻", false, "骨王普攻抓取", "跟随抓取", 0.7f, "抓取受击1", 1.8f, "骨王普攻抓取", 攻击方向.x * 3, "暂无", 2, 1, 10f, 20, 0, 0, "单次", 2, 2, "打击", 4, "暂无", "暂无", "普攻抓取命中检测");
            }
            else if (触发帧 == 4 && 普攻抓取命中 == true)
            {
                攻击转阶段("普攻5段", "普攻5段", 0, false);
            }
        }
        else if (当前动画名 == "普攻5段")
        {
            if (触发帧 == 1)
            {
                播放音效(18);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动();
                生成攻击框(new Vector2(底座控制.transform.position.x + 8.5f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(22f, 2f), "普攻5段", this, new float[] { 0f, 10f }, 0.2f, 260, 0, "普攻", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "骨王普攻抓取", "水平击退", 0, 1, 35, 5, "暂无", 0, 0, 0, 0.15f, 0.05f, "定格", 2, 1, "打击", 3, "闪白", "暂无");
            }
        }
        else if (当前动画名 == "普攻6段")
        {
            if (触发帧 == 1)
            {
                播放音效(18);
                // 普攻6段 runs in steps. Frame 1 dashes and leaves a portal effect, frame 2
                // disappears after 0.5 s, frame 3 teleports, and frame 4 reappears with a portal,
                // a hit box and a second dash.
                水平冲刺(2, -25, 25);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x - 2 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "传送门特效", "不跟随", this);
            }
            else if (触发帧 == 2)
            {
                定时消失(0.5f);
            }
            else if (触发帧 == 3)
            {
                四面瞬移可控(0, 8, 1.5f);
            }
            if (触发帧 == 4)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x , 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "传送门特效", "不跟随", this);
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻3段", this, new float[] { 0f, 6f }, 0.15f, 150, 0, "普攻", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.1f, 0, "单次", 1, 1, "暂无", 5, "暂无", "暂无");
                水平冲刺(3f, 25, 25);
            }
         }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)
            {
                播放音效(16, 17);
            }
            else if (触发帧 == 2)
            {
                // A held press places the wall 12 units ahead, facing back toward the caster.
                // Otherwise it goes 4 units ahead, facing forward.
                if (一技能长按计时 > 0)
                { 当前骨墙 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 12 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)-攻击方向.x, "一技能骨墙特效", this, 角色归属, "暂无", 0);}
                else
                { 当前骨墙 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能骨墙特效", this, 角色归属, "暂无", 0);}
            }
            else if (触发帧 == 3)
            {
                // Both boxes deal 0 damage and only detect hits. Their callback keys, 骨墙追踪检测1 and
                // 骨墙追踪检测2, make 命中回调 move the wall beside the target that was hit.
                if (一技能长按计时 > 0)
                { 生成攻击框(new Vector2(底座控制.transform.position.x + 8 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(17f, 3f), "普攻", this, new float[] { 0f, 15f }, 0.2f, 0, 0, "普攻", "检测", 0, "空中受击1", "检测", 0, "地面受击1", "检测", 0, "受击动作", "检测", 0, "受击动作", "", "暂无", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "暂无", 0, 0, "暂无", 0, "暂无", "骨墙追踪检测1"); }
                else
                { 生成攻击框(new Vector2(底座控制.transform.position.x + 6.5f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(13f, 3f), "普攻", this, new float[] { 0f, 15f }, 0.2f, 0, 0, "普攻", "检测", 0, "空中受击1", "检测", 0, "地面受击1", "检测", 0, "受击动作", "检测", 0, "受击动作", "", "暂无", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "暂无", 0, 0, "暂无", 0, "暂无", "骨墙追踪检测2"); }
            }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 1)
            {
                播放音效(16, 17);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能风暴特效", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "子技能二")
        {
            if (触发帧 == 1)
            {
                播放音效(16, 17);
            }
            else if (触发帧 == 2)
            {
                时停(0.5f, 0.5f);
                // Cleared first so the target from the Update scan is not listed twice when the
                // list is rebuilt with every enemy at or below 13% health.
                斩杀目标.Clear();
                全体敌方 = GameObject.FindObjectsOfType<Character>();
                for (int i = 0; i < 全体敌方.Count(); i++)
                {
                    if (全体敌方[i].角色归属 != 角色归属 && 全体敌方[i].当前血量 <= 全体敌方[i].总血量 * 0.13f && 全体敌方[i].当前血量 > 0)
                    {
                        斩杀目标.Add(全体敌方[i]);
                        // The mark effect is parented to the target's 角色位置 so it moves with that
                        // target.
                        生成纯特效(技能预制体[1], new Vector3(全体敌方[i].角色位置.position.x, 全体敌方[i].角色位置.position.y + 4), new Vector2(1f, 1f), (int)攻击方向.x, "标记特效", "不跟随", this).transform.parent = 全体敌方[i].角色位置.transform;
                    }
                }
            }
            else if (触发帧 == 3)
            {
                // Each marked target gets its own hit box at its base position. Casting with no
                // targets gains no point back and shows no inversion effect.
                if (斩杀目标.Count() > 0)
                {
                    for (int i = 0; i < 斩杀目标.Count(); i++)
                    {
                        生成攻击框(new Vector2(斩杀目标[i].底座位置.position.x + 0 * 攻击方向.x, 斩杀目标[i].底座位置.transform.position.y), "不跟随底座", new Vector2(8f, 2f), "普攻1段", this, new float[] { 0f, 12f }, 0.15f, 1400, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15, 10f, "暂无", 0 * 攻击方向.x, 0.1f, 25f, 0.15f, 0, "定格", 2, 1, "暂无", 5, "暂无", "暂无");
                        生成纯特效(技能预制体[1], new Vector2(斩杀目标[i].角色位置.position.x, 斩杀目标[i].底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "捏心特效", "不跟随", this);
                    }
                    Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                    // Gives back one of the two points 使用子技能二 spent, but only when at least one
                    // target was struck.
                    奥义点变动(1);
                }
                斩杀目标.Clear();
            }
        }
        else if (当前动画名 == "奥义死终")
        {
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "死终特效", "跟随角色", this);
                // Starts a time stop covering the close-up and target marking on the following
                // frames.
                时停(7.5f, 1f);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 4.5f), 20, 9, 0.8f, 20);
                斩杀目标.Clear();
                全体敌方 = GameObject.FindObjectsOfType<Character>();
                for (int i = 0; i < 全体敌方.Count(); i++)
                {
                    // Same rebuild as 子技能二, but with the wider 28% health threshold.
                    if (全体敌方[i].角色归属 != 角色归属 && 全体敌方[i].当前血量 <= 全体敌方[i].总血量 * 0.28f && 全体敌方[i].当前血量 > 0)
                    {
                        斩杀目标.Add(全体敌方[i]);
                        生成纯特效(技能预制体[1], new Vector3(全体敌方[i].角色位置.position.x, 全体敌方[i].角色位置.position.y + 4), new Vector2(1f, 1f), (int)攻击方向.x, "标记特效2", "不跟随", this).transform.parent = 全体敌方[i].角色位置.transform;
                        print("斩杀目标获取");
                    }
                }
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头恢复();
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "音波特效", "跟随角色", this);
            }
            else if (触发帧 == 4)
            {
                // Strikes every target marked on frame 2 with a stronger box. Unlike 子技能二, it
                // returns no points.
                if (斩杀目标.Count() > 0)
                {
                    for (int i = 0; i < 斩杀目标.Count(); i++)
                    {
                        生成攻击框(new Vector2(斩杀目标[i].底座位置.position.x + 0 * 攻击方向.x, 斩杀目标[i].底座位置.transform.position.y), "不跟随底座", new Vector2(12f, 3f), "奥义", this, new float[] { 0f, 15f }, 0.15f, 3000, 0, "奥义", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15, 10f, "暂无", 0 * 攻击方向.x, 0.1f, 25f, 0.15f, 0, "定格", 2, 1, "暂无", 5, "暂无", "暂无");
                        生成纯特效(技能预制体[1], new Vector2(斩杀目标[i].角色位置.position.x, 斩杀目标[i].底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "捏心特效", "不跟随", this);
                    }
                    Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                }
                斩杀目标.Clear();
            }
        }
        else if (当前动画名 == "子技能一")
        {
            if (触发帧 == 0)
            {
                播放音效(18);
                // Flips 等级标志 to match the facing direction before the 5 s charge starts.
                if (攻击方向.x == -1)
                {
                    等级标志.flipX = true;
                }
                else
                {
                    等级标志.flipX = false;
                }
                子技能蓄力计时 = 5f;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 2f), "普攻1段", this, new float[] { 0f, 9f }, 0.2f, 150, 1, "普攻", "击飞", 8f, "空中受击1", "僵直", 1.2f, "地面受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.2f, 0, "单次", 1, 1, "暂无", 5, "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(15f, 3f), "普攻1段", this, new float[] { 0f, 11f }, 0.2f, 250, 1, "普攻", "击飞", 10f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.2f, 0, "单次", 2, 1, "暂无", 5, "暂无", "子技能减速");
            }
             else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(18f, 3f), "普攻1段", this, new float[] { 0f, 11f }, 0.2f, 250, 1, "普攻", "击飞", 4f, "空中受击1", "僵直", 1.4f, "地面受击1", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.2f, 0, "单次", 2, 1, "暂无", 5, "暂无", "子技能恐惧");
            }
            else if (触发帧 == 31)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(21f, 3f), "普攻1段", this, new float[] { 0f, 11f }, 0.2f, 50, 1, "普攻", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0f, 0, "单次", 2, 1, "暂无", 5, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(25f, 3f), "普攻1段", this, new float[] { 0f, 11f }, 0.2f, 250, 1, "普攻", "击飞", 5f, "空中受击1", "僵直", 1.4f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.2f, 0, "单次", 2, 1, "暂无", 5, "暂无", "暂无");
                // Each hit on this frame starts a separate timed critical-rate bonus.
                StartCoroutine(暴击率提升());
            }
            else if (触发帧 == 41)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(25f, 3f), "普攻1段", this, new float[] { 0f, 11f }, 0.2f, 50, 1, "普攻", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3, 15f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.05f, 0, "单次", 2, 1, "暂无", 5, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(30f, 5f), "普攻1段", this, new float[] { 0f, 14f }, 0.2f, 1300, 1, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10f, "暂无", -6 * 攻击方向.x, 0.1f, 25f, 0.2f, 0, "定格", 2, 1, "暂无", 5, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                // Frame 5 ends 子技能一 and withdraws its icon. From then on, 使用子技能一 does nothing
                // here.
                子技能一可接 = false;
                显示UI脚本.Instance.子技能关闭(角色归属, 1);
            }
        }
        else if (当前动画名 == "奥义")
        {
            if (触发帧 == 1)
            {
                时停(3.8f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 4), 20, 4, 0.8f, 20);
                播放音效(29);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(15f, 3f), "奥义", this, new float[] { 0f, 9f }, 0.15f, 100, 0, "奥义", "击飞", 10f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30, 5, "暂无", 6 * 攻击方向.x, 0.1f, 25f, 0, 0, "单次", 2, 1, "暂无", 5, "暂无", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 16 * 攻击方向.x, 角色位置.position.y + 8), 40, 6, 1.5f, 60);
            }
            else if (触发帧 == 3)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 16 * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义特效", this, 角色归属, "暂无", 0);
            }
            else if(触发帧 == 4)
            {
                动画停止();
            }
        }

    }

    /// <summary>
    /// The combo runs 1→2→3→4→6→3→4→6…, while 普攻5段 is reached only through the grab branch on frame
    /// 4 of 普攻4段. Each step requires 普攻可接 and clears it first, so one press advances one stage.
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻6段", "普攻6段", 0,false);
            }
            else if (攻击状态 == "普攻5段" || 攻击状态 == "一技能1段" || 攻击状态 == "二技能1段" || 攻击状态 == "子技能一")
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("普攻6段", "普攻6段", 0, false);
                }
            }
            else if (攻击状态 == "普攻6段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0, false);
            }

        }
    }
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            // Starts the skill from idle, or as a cancel while 一技能可接 is set, if its 8 s cooldown
            // has run out.
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0)
                {
                    技能冷却("一技能", 8f);
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    // Returning here keeps the press that starts the skill from also opening the
                    // hold window below.
                    return;
                }
            }
        }
        // A second press while 组合技可接 is set opens the 0.2 s window. That window makes frames 2 and
        // 3 use the far wall position.
        if (受击状态 == "无" && 攻击状态 == "一技能1段" && 组合技可接)
        {
            组合技可接 = false;
            一技能长按计时 = 0.2f;
        }
    }
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0)
                {
                    // Sets a 12 s cooldown before changing state, so another press during the
                    // animation fails the cooldown check.
                    技能冷却("二技能", 12f);
                    攻击转阶段("二技能1段", "二技能1段", 0);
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

    public override void 使用子技能一()
    {
        // 子技能一 cannot restart itself from input. It needs an idle state or 秘卷通灵可接, and 子技能一可接 must
        // still be set.
        if (受击状态 == "无" && 攻击状态 != "子技能一" )
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                if (子技能一可接)
                {
                    攻击转阶段("子技能一", "子技能一", 0);
                }
            }
        }
    }

    public override void 使用子技能二()
    {
        // The 4-point version is tried first and clears 子技能二可接, which makes the second block skip.
        // Example: with 5 points it spends 4, enters 奥义/奥义死终 and leaves 1. With 3 points the first
        // block fails and the second spends 2, leaving 1.
        if (受击状态 == "无" && 子技能二可接)
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                if (当前奥义点数 >= 4)
                {
                    子技能二可接 = false;
                    奥义点变动(-4);
                    攻击转阶段("奥义", "奥义死终", 0);
                    显示UI脚本.Instance.子技能关闭(角色归属, 2);
                }
            }
        }
        if (受击状态 == "无" && 子技能二可接)
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                if (当前奥义点数 >= 2)
                {
                    子技能二可接 = false;
                    奥义点变动(-2);
                    攻击转阶段("子技能二", "子技能二", 0);
                    显示UI脚本.Instance.子技能关闭(角色归属, 2);
                }
            }
        }
    }
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Hits from the 子技能减速 box call 移速减少(0.4f, 6) on the target.
        if (回调效果 == "子技能减速")
        {
            命中目标.移速减少(0.4f, 6);
        }
        else if (回调效果 == "子技能恐惧")
        {
            // Hits from the 子技能恐惧 box add 1.5 s to the target's 替身冷却计时.
            命中目标.替身冷却计时 += 1.5f;
        }
        else if (回调效果 == "骨墙追踪检测1")
        {
            // The far-wall variant puts the wall 2 units past the target along the caster's
            // facing, at the caster's base height and z 0.
            当前骨墙.GetComponent<骨王特效脚本>().特效底座.transform.position = new Vector3(命中目标.底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y, 0);
        }
        else if (回调效果 == "骨墙追踪检测2")
        {
            // The near-wall variant puts the wall 2 units in front of the target, on the caster's
            // side.
            当前骨墙.GetComponent<骨王特效脚本>().特效底座.transform.position = new Vector3(命中目标.底座位置.position.x - 2 * 攻击方向.x, 底座位置.position.y, 0);
        }
    }

    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻抓取命中检测")
        {
            // Any number of grab hits in one 普攻4段 leave the flag simply true.
            if (普攻抓取命中 == false)
            {
                普攻抓取命中 = true;
            }
        }
    }

    IEnumerator 暴击率提升()
    {
        // Adds 10 to 暴击率 for 6 seconds. Overlapping runs each add and later remove their own 10,
        // so the total returns to its starting value.
        暴击率 += 10;
        显示UI脚本.Instance.字幕显示("暴击率提升10%！", 2f);
        生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 角色位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "攻击增加", "跟随角色", this, "底特效层", 6);
        yield return new WaitForSeconds(6);
        暴击率 -= 10;
    }


}

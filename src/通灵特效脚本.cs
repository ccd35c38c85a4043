/*
 * Runs the summon effects: each call to B动画事件 carries a 触发帧 id, and the method first picks a
 * branch by the name of the clip now playing on animator layer 0, then by that id. Each branch
 * spawns 生成攻击框 or 生成抓取框 boxes, pure effects, sounds, screen shake, radial blur, movement or heals,
 * and places them relative to 特效底座 and mirrored by 攻击方向. Several boxes pass a final string key
 * that 命中回调 or 抓取回调 later receives; those callbacks apply the follow-ups, such as turning 奶龙
 * toward a detected target and switching its clip, or a one-time slow. State is shared between the
 * frame handler and the callbacks through 循环计数, 是否专属强化 and 是否触发效果. 追踪 moves 特效底座 onto the nearest
 * opposing character when that character lies inside a given window.
 */
using System;
using System.Linq;
using UnityEngine;

//通灵特效技能脚本
public class 通灵特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Loop counter shared by several clips: 鲨鱼 uses 9 to mark that its turnaround pass has been
    /// used, 蛤蟆仙人攻击 counts up to 6 before leaving its loop, and 奶龙 cycles 0, 1, 2 to choose a
    /// detection box. Because one field serves every clip, the branches that hand off to a new clip
    /// reset it to 0 themselves.
    /// </summary>
    public int 循环计数;

    /// <summary>
    /// Set on each 忍犬 frame-0 event from the bound character's name and read at the 忍犬 999 event to
    /// decide whether to call 追踪; it stays false until the first frame-0 event has run.
    /// </summary>
    public bool 是否专属强化;

    /// <summary>
    /// Gate for the "奶龙命中减速" hit key, so the slow lands at most once. The 奶龙砸地 frame-0 event clears
    /// it, and the first such hit sets it again.
    /// </summary>
    public bool 是否触发效果;

    //动画帧事件
    protected override void B动画事件(int 触发帧)
    {
        // Every branch reads element [0] of the layer-0 clip info, so a clip must be playing on
        // layer 0 when an event arrives, or the indexing throws. 触发帧 values are exact keys, not
        // positions (11, 21, 999 and so on all appear); a clip name or id with no branch does
        // nothing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "熊猫")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // The x offset is always a constant times 攻击方向, so it mirrors with facing; 0f here
                // puts the box on the base itself. The box and the 2 passed to 屏幕抖动 match the 新春熊猫
                // frame-1 event exactly.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "熊猫", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.3f, 300, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "新春熊猫")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // Same frame-0 sound and frame-1 box and shake as 熊猫; the only addition is a
                // second sound on frame 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "熊猫", 绑定角色, this, new float[]
                        {
                        0f,
                        6f
                        }, 0.3f, 300, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 2)
            {
                播放音效(1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛞蝓")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // 蛞蝓 spawns a much wider box (18 by 5.5) than the panda clips, and a heal follows
                // at frame 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 5.5f), "蛞蝓", 绑定角色, this, new float[]
                    {
                        0f,
                        5f
                    }, 0.3f, 400, 1, "通灵", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 1, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 0, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 2)
            {
                // Takes 14% of 总血量, truncates toward zero, then adds 1, so even a tiny 总血量 heals
                // at least 1. For example, 1000 gives (int)140.0… + 1 = 141, and 5 gives 0 + 1 =
                // 1.
                int 治疗量 = (int)(0.14f * 绑定角色.总血量) + 1;
                绑定角色.血量回复(治疗量);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鲨鱼")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // The horizontal move is started before the first grab box, and that box follows
                // the base because of "跟随底座".
                水平移动(12, 16f);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3f), "鲨鱼抓取", 绑定角色, this, new float[]
                    {
                        0f,
                        7f
                    }, 0.2f, 100, 2, "通灵", true, "鲨鱼抓取",
                    "固定抓取", 4f, "抓取受击1", 2f, "鲨鱼抓取", 攻击方向 * 3f, "水平击退", 2, 1, 25f, 5f, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // This grab box passes "鲨鱼回头" as its final key; when it grabs, 抓取回调 sets 循环计数 to
                // 9, which changes what the frame-4 event does.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 3f), "鲨鱼抓取", 绑定角色, this, new float[]
                    {
                        0f,
                        8f
                    }, 0.2f, 250, 2, "通灵", true, "鲨鱼抓取",
                    "固定抓取", 3f, "抓取受击2", 2f, "鲨鱼抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 20f, 5f, 0, 0, "单次", 1, 1, "打击", 4, "闪白", "暂无", "鲨鱼回头");
                特效限位 = true;
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 3.5f), "鲨鱼", 绑定角色, this, new float[]
                    {
                        0f,
                        7f
                    }, 0.2f, 50, 1, "通灵", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "鲨鱼抓取",
                    "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 0, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Frame 4 lets 鲨鱼 repeat at most once. If the frame-2 grab missed, 循环计数 is not 9,
                // so the shark flips, marks 9 and re-enters stage 1; on that pass frame 4 finds 9
                // and resets to 0 instead. If the grab hit, the counter is already 9, so there is
                // no turnaround at all.
                if (循环计数 != 9)
                {
                    // 攻击方向 is assumed to be ±1, and the base rotation is set to match the new sign
                    // so the visuals face the same way the mirrored offsets now point.
                    攻击方向 *= -1;
                    if (攻击方向 == -1)
                    {
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    else if (攻击方向 == 1)
                    {
                        特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    // Marking 9 before re-entering stage 1 is what stops a second turnaround, and
                    // 特效限位 is cleared because the frame-2 event had set it.
                    循环计数 = 9;
                    特效限位 = false;
                    特效转阶段("", 1);
                }
                else
                {
                    // Resets the counter so the next use of the shared field starts from 0.
                    循环计数 = 0;
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "西瓜")
        {
            if (触发帧 == 0)
            {
                // The first slam box spawns together with a one-shake and a "圆形坑" pure effect,
                // drawn at the base position, that does not follow the base. 特效限位 is then set;
                // unlike in 鲨鱼, nothing in the 西瓜 branch clears it.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3.5f), "西瓜", 绑定角色, this, new float[]
                    {
                        0f,
                        7f
                    }, 0.3f, 130, 1, "通灵", "击飞", 5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 10f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(2, 2), 攻击方向, "圆形坑", "不跟随", this, "底特效层");
                特效限位 = true;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3.5f), "西瓜", 绑定角色, this, new float[]
                    {
                        0f,
                        8f
                    }, 0.3f, 100, 1, "通灵", "击飞", 6f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "打击", 4, "暂无", "暂无");
                // The second box is spawned before the move starts, so it is placed at the
                // pre-move base position but follows the base afterward.
                水平移动(4.5f, 8);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆仙人")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // The opening clip ends its part here by handing over to stage 0 through 特效转阶段.
                特效转阶段("", 0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆仙人攻击")
        {
            if (触发帧 == 0)
            {
                // The attack loop counts frame-0 events: starting from 0, six events raise the
                // counter to 6 (the test is <= 5), and the seventh resets it to 0 and moves to
                // stage 10, leaving the loop.
                if (循环计数 <= 5)
                {
                    循环计数 += 1;
                }
                else
                {
                    循环计数 = 0;
                    特效转阶段("", 10);
                }
            }
            else if (触发帧 == 1)
            {
                // The box is offset 0.5 units against facing and uses "不跟随", so it stays where it
                // was spawned. The blur call needs a RadialBlur component on Camera.main.
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[]
                    {
                        0f,
                        7.5f
                    }, 0.2f, 70, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0f, 0f, 0.05f, 0f, "单次", 1, 0, "打击", 2, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.3f);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[]
                    {
                        0f,
                        7.5f
                    }, 0.2f, 60, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.8f, "地面受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "打击", 2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "忍犬")
        {
            if (触发帧 == 0)
            {
                播放音效(0, 0.6f);
                // The exact name comparison decides, for this summon, whether the 999 event will
                // call 追踪.
                if (绑定角色.角色名称 == "疾风卡")
                {
                    是否专属强化 = true;
                }
                else
                {
                    是否专属强化 = false;
                }
            }
            else if (触发帧 == 1)
            {
                // The box sits 3 units behind the base (against 攻击方向) and follows it. The 水平移动
                // call comes after the box, so the box travels with the dash.
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "忍犬", 绑定角色, this, new float[]
                    {
                        0f,
                        5f
                    }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                水平移动(25, 20f);
            }
            else if (触发帧 == 2)
            {
                // 特效单次限位(2) is called before the second box; the frame-3 event later calls
                // 特效单次限位(0).
                特效单次限位(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "忍犬", 绑定角色, this, new float[]
                    {
                        0f,
                        5f
                    }, 0.2f, 80, 1, "通灵", "浮空", 2f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 25f, 6f, "水平吸附", 2 * 攻击方向, 1.5f, 15f, 0, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 999)
            {
                // Only when 是否专属强化 was set at frame 0 does this event snap the base toward an
                // enemy within 6.5 by 3.5 units.
                播放音效(1, 0.8f);
                if (是否专属强化)
                {
                    追踪(6.5f, 3.5f);
                }
            }
            else if (触发帧 == 3)
            {
                特效单次限位(0);
                播放音效(1, 0.3f);
                // The grab box passes "忍犬抓取" where other grab boxes pass their own names, and it
                // has no final callback key ("暂无").
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.5f, 3f), "忍犬底座", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.2f, 120, 2, "通灵", true, "忍犬抓取",
                    "固定抓取", 0.4f, "空中受击1", 3f, "忍犬抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 1, 1, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // The finishing box stays at the base position where it was spawned and repeats
                // "忍犬抓取" in the position where the 鲨鱼 frame-3 box uses "鲨鱼抓取".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(6.5f, 3f), "忍犬", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "忍犬抓取",
                    "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大象")
        {
            // 大象 keeps its sounds on ids 11 and 12 and its boxes on ids 1 and 2, so the order of
            // events is set by the clip, not by the numbers.
            if (触发帧 == 11)
            {
                播放音效(0, 0.5f);
            }
            else if (触发帧 == 12)
            {
                播放音效(1, 0.5f);
            }
            else if (触发帧 == 1)
            {
                // The box center is 14 units ahead of the base along facing. With the base at x =
                // 5 and 攻击方向 = -1, the center is 5 − 14 = −9. The box does not follow the base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(23, 3f), "大象", 绑定角色, this, new float[]
                    {
                        0f,
                        8f
                    }, 0.2f, 50, 1, "通灵", "浮空", 4.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "暂无", 1, 1, 5f, 8f, "水平吸附", -8 * 攻击方向, 0.1f, 10f, 0, 0, "单次", 1, 0, "暂无", 2, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(1.5f, 0.3f);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 13f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(21f, 3f), "大象", 绑定角色, this,
                    new float[]
                    {
                        0f,
                        7.5f
                    }, 0.2f, 50, 1, "通灵", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "两次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奶龙")
        {
            if (触发帧 == 3)
            {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so this
                // picks sound 0 or sound 5 with equal odds.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    播放音效(0);
                }
                else
                {
                    播放音效(5);
                }
            }
            // This is a new if rather than an else-if, so id 3 plays its sound and then matches
            // none of the following tests.
            if (触发帧 == 0)
            {
                // Frame 0 advances 0→1→2; on the event that finds 2, it resets to 0 and plays
                // 奶龙销毁. This counter then selects which detection box frame 1 spawns.
                if (循环计数 < 2)
                {
                    循环计数 += 1;
                }
                else
                {
                    循环计数 = 0;
                    特效动画.Play("奶龙销毁");
                }
            }
            else if (触发帧 == 1)
            {
                // Each counter value spawns a different detection box (10×3, 15×6 or 25×3.5) with
                // its own final key. On a hit, 命中回调 turns 奶龙 toward the target, switches to the
                // matching attack clip and resets the counter.
                if (循环计数 == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3f), "散", 绑定角色, this,
                    new float[]
                    {
                        0f,
                        6f
                    }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f,
                    "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "奶龙舔对面检测对方");
                }
                if (循环计数 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 6f), "散", 绑定角色, this,
                    new float[]
                    {
                        0f,
                        6f
                    }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f,
                    "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "奶龙坠机检测对方");
                }
                if (循环计数 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 3.5f), "散", 绑定角色, this,
                    new float[]
                    {
                        0f,
                        6f
                    }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f,
                    "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "暂无", 0, "暂无", "奶龙喷火检测对方");
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奶龙舔对面")
        {
            if (触发帧 == 0)
            {
                // Both boxes pass "奶龙命中减速", but 是否触发效果 lets only the first qualifying hit slow the
                // target; this clip does not clear the gate itself.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(5f, 4f), "蛤蟆仙人", 绑定角色, this, new float[]
                    {
                        0f,
                        7f
                    }, 0.15f, 50, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.8f, "地面受击1", "击飞", 6f, "地面受击1", "暂无", 0f,
                    "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 1, 0, "打击", 2, "暂无", "奶龙命中减速");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 4f), "熊猫", 绑定角色, this, new float[]
                    {
                        0f,
                        8f
                    }, 0.2f, 200, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 1, 0, "暂无", 0, "暂无", "奶龙命中减速");
            }
            else if (触发帧 == 3)
            {
                // Range(0, 2) picks sound 2 or sound 3 with equal odds.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    播放音效(2);
                }
                else
                {
                    播放音效(3);
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奶龙砸地")
        {
            if (触发帧 == 0)
            {
                // Clearing the gate here means the next "奶龙命中减速" hit after a 奶龙砸地 frame-0 event
                // can slow again.
                是否触发效果 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 4.5f), "熊猫", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.3f, 200, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "暂无", 1, 1, "暂无", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奶龙喷火")
        {
            if (触发帧 == 0)
            {
                // The first flame box is 5 units ahead and stays where it was spawned; the second
                // box, 6 units ahead, follows the base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 3.5f), "蛤蟆仙人", 绑定角色, this, new float[]
                    {
                        0f,
                        7.5f
                    }, 0.2f, 100, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.8f, "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 1, 0, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 4f), "熊猫", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.3f, 150, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奶龙砸地2")
        {
            if (触发帧 == 0)
            {
                // The base snaps onto the nearest opposing character only if that character is
                // within 12 units in x and 6 in y; for example, a target 10 units ahead and 3
                // units up is snapped to, but one 13 units ahead is not.
                追踪(12, 6);
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 4f), "熊猫", 绑定角色, this, new float[]
                    {
                        0f,
                        6f
                    }, 0.3f, 400, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 1, 1, "暂无", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "贝壳")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // All four 贝壳 boxes sit 0.3 units ahead along facing and stay where they were
                // spawned, while their size grows from 12×3 to 22×4.5 over ids 1 to 4.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 3f), "贝壳", 绑定角色, this, new float[]
                    {
                        0f,
                        4f
                    }, 0.2f, 50, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 2f, "地面受击1", "触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 15f, 8f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14f, 3.5f), "贝壳", 绑定角色, this, new float[]
                    {
                        0f,
                        7f
                    }, 0.2f, 50, 1, "通灵", "击飞", 8f, "空中受击1", "僵直", 2f, "地面受击1", "触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3.5f), "贝壳", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.1f, 80, 1, "通灵", "击飞", 2f, "空中受击1", "击飞", 10f, "空中受击1", "触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 3f, 12f, "暂无", 0f, 0f, 0f, 0.05f, 0f, "单次", 2, 0, "打击", 3, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.3f);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 4.5f), "贝壳", 绑定角色, this, new float[]
                    {
                        0f,
                        10f
                    }, 0.15f, 100, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 18f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 2, 0, "打击", 4, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.3f);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "谱尼")
        {
            if (触发帧 == 0)
            {
                播放音效(1);
            }
            else if (触发帧 == 1)
            {
                播放音效(0);
                // Three effects are placed ahead of the base at rising heights (+1.5, +5, +9). The
                // frame-2 event mirrors them behind the base, slightly higher.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y + 1.5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
               "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y + 5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
               "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y + 9f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 2)
            {
                // The negative offsets put these behind the base along facing, which mirrors the
                // frame-1 group.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3.5f * 攻击方向, 特效底座.transform.position.y + 2), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
                "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 5.5f * 攻击方向, 特效底座.transform.position.y + 5.5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
               "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y + 9.5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 21)
            {
                // The hit boxes of 谱尼 use ids 21, 22, 31 and 32, apart from the visual ids 1, 2
                // and 3; each is centered 10 or 12 units ahead and stays where it was spawned.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(31f, 3f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.2f, 50, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 8f, "水平吸附", 2 * 攻击方向, 0.1f, 12f, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 22)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(31f, 3f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.2f, 50, 1, "通灵", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 12f, 8f, "水平吸附", 2 * 攻击方向, 0.1f, 12f, 0.2f, 0, "单次", 2, 1, "打击", 1, "闪黄", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y + 0f), new Vector2(1.2f, 1.2f), 攻击方向, "谱尼攻击特效2", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 31)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3.5f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        11f
                    }, 0.1f, 80, 2, "通灵", "浮空", 6f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 6f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 2, 1, 3f, 12f, "水平吸附", 0f, 0.1f, 12f, 0.05f, 0f, "单次", 2, 0, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 32)
            {
                // The final box passes "谱尼命中", so each hit target gets the cooldown and heal
                // effects in 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28f, 4f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        12f
                    }, 0.15f, 160, 2, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 2, 1, 18f, 10f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 2, 0, "打击", 4, "闪黄", "谱尼命中");
                Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.3f);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "索伦森")
        {
            if (触发帧 == 0)
            {
                播放音效(2);
            }
            // This is a new if, so after id 0 plays its sound, the chain below is tested and
            // matches nothing.
            if (触发帧 == 11)
            {
                // Each event places one 索伦森攻击特效 and one 索伦森攻击特效2 at the same height, and the x
                // offsets converge over ids 11 to 13 (−3/28, then 3/23, then 8/18).
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y + 10f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this,
                "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 28f * 攻击方向, 特效底座.transform.position.y + 10f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 12)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y + 11f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this,
               "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 23f * 攻击方向, 特效底座.transform.position.y + 11f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 13)
            {
                播放音效(0);
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y + 13f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this,
               "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 18f * 攻击方向, 特效底座.transform.position.y + 13f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.2f, 40, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 8f, "水平吸附", 0 * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 22)
            {
                // Like the first 谱尼 hits, but with the key "索伦森命中1", which lowers the target's
                // attack in 命中回调; id 23 passes the same key.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.2f, 40, 1, "通灵", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 12f, 8f, "水平吸附", 0 * 攻击方向, 0.1f, 15f, 0.2f, 0, "单次", 2, 1, "打击", 1, "闪黑", "索伦森命中1");
            }
            else if (触发帧 == 23)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        9f
                    }, 0.2f, 40, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "",
                    "水平击退", 1, 1, 5f, 8f, "水平吸附", 0 * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "索伦森命中1");
            }
            else if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y + 0f), new Vector2(1.2f, 1.2f), 攻击方向, "索伦森攻击特效3", "不跟随", this,
               "底特效层");
            }
            else if (触发帧 == 31)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3.5f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        11f
                    }, 0.1f, 80, 2, "通灵", "浮空", 6f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 6f, "地面受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 2, 1, 3f, 12f, "水平吸附", 0f, 0.1f, 12f, 0.05f, 0f, "单次", 2, 0, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 32)
            {
                // "索伦森命中2" adds an inverted-colour flash and extra damage based on the target's
                // 总血量 in 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28f, 4f), "谱尼", 绑定角色, this, new float[]
                    {
                        0f,
                        12f
                    }, 0.15f, 160, 2, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "",
                    "水平击退", 2, 1, 18f, 10f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 2, 0, "打击", 4, "闪黑", "索伦森命中2");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "花火")
        {
            if (触发帧 == 1)
            {
                // Which sound plays depends on the value returned by MyTools.生成随机数(0, 1).
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(0);
                }
                else
                {
                    播放音效(1);
                }
                // Raises the bound character's move speed with the arguments 0.6 and 1.5 before
                // any box spawns.
                绑定角色.移速增加(0.6f, 1.5f);
            }
            else if (触发帧 == 2)
            {
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(2);
                }
                else
                {
                    播放音效(3);
                }
                // One effect is spawned through the character and follows its base; the other sits
                // at the camera position and follows the camera. Both are drawn on 底特效层.
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1), 攻击方向, "花火攻击特效", "跟随底座", 绑定角色, "底特效层");
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "花火滤镜", "跟随相机", this, "底特效层");
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "花火", 绑定角色, this, new float[]
                        {
                        0f,
                        5f
                        }, 0.2f, 200, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0.1f, 15f, 0.1f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // This box is placed at the bound character's 底座位置, not at 特效底座, so it lands on
                // the character wherever the summon is.
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(10f, 3f), "花火", 绑定角色, this, new float[]
                    {
                        0f,
                        5f
                    }, 0.2f, 200, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 2f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "中心吸附", 0f, 0.1f, 15f, 0, 0, "单次", 1, 0, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Before the last box, the character gains 1 on 奥义点变动, gets the 通灵加暴击 call with 30
                // and 8, and receives a "buff特效" effect that follows it. That effect takes its
                // direction from the x of 绑定角色.攻击方向, cast to int.
                绑定角色.奥义点变动(1);
                秘卷通灵功能.Instance.通灵加暴击(30f, 8f, 绑定角色);
                绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, "底特效层", 8f);

                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(13f, 3f), "花火", 绑定角色, this, new float[]
                        {
                        0f,
                        7f
                        }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
            }
        }
    }

    /// <summary>
    /// Finds the opposing character whose 底座位置 is closest to 特效底座, then teleports the base there
    /// only if the offset is within ±追踪x horizontally and ±追踪y vertically. Opposing means "敌方" when
    /// 归属 is "己方", and the reverse; any other 归属 does nothing.
    /// </summary>
    public void 追踪(float 追踪x, float 追踪y)
    {
        // Starts at 100, so only characters within 100 units (inclusive) can be chosen.
        float 距离 = 100f;
        // If no candidate qualifies, 坐标 stays at the origin, and the window test below then
        // compares the base with (0, 0).
        Vector2 坐标 = new Vector2(0, 0);

        Character[] 所有角色 = null;
        // The two branches differ only in which 角色归属 counts as opposing.
        if (归属 == "己方")
        {
            try
            {
                所有角色 = FindObjectsOfType<Character>();
            }
            finally
            {
                if (所有角色 != null)
                {
                    // Because the test is <=, a later character at the same distance replaces an
                    // earlier one, so ties go to the last in the array.
                    for (int i = 0; i < 所有角色.Count(); i++)
                    {
                        if (所有角色[i].角色归属 == "敌方" && Vector2.Distance(所有角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(所有角色[i].底座位置.position, 特效底座.transform.position);
                            坐标 = 所有角色[i].底座位置.position;
                        }
                    }
                    // The window is checked per axis, not by distance: with 追踪(12, 6), a target at
                    // dx = 11 and dy = 5 passes, but dx = 11 and dy = 7 fails.
                    if (Mathf.Abs(坐标.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(坐标.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        特效底座.transform.position = 坐标;
                    }

                }
            }
        }
        else if (归属 == "敌方")
        {
            try
            {
                所有角色 = FindObjectsOfType<Character>();
            }
            finally
            {
                if (所有角色 != null)
                {
                    for (int i = 0; i < 所有角色.Count(); i++)
                    {
                        if (所有角色[i].角色归属 == "己方" && Vector2.Distance(所有角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(所有角色[i].底座位置.position, 特效底座.transform.position);
                            坐标 = 所有角色[i].底座位置.position;
                        }
                    }
                    if (Mathf.Abs(坐标.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(坐标.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        特效底座.transform.position = 坐标;
                    }
                    
                }
            }
        }
        
    }
    /// <summary>
    /// Handles the final string key of a box that hit, and acts on 命中目标 or on the summon itself; a
    /// key with no branch does nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "清除霸体")
        {
            命中目标.霸体解除();
        }
        else if (回调效果 == "奶龙命中减速")
        {
            // Only the first hit while the gate is open gets 移速减少(0.7f, 5f); later hits are
            // ignored until 奶龙砸地 frame 0 clears the gate.
            if (!是否触发效果)
            {
                是否触发效果 = true;
                命中目标.移速减少(0.7f, 5f);
            }
        }
        else if (回调效果 == "奶龙舔对面检测对方")
        {
            // Faces toward the detected target: 攻击方向 becomes 1 if the target is strictly to the
            // right, otherwise -1 (equal x also gives -1), and the rotation is set to match.
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            // Switching the clip and resetting 循环计数 means the next 奶龙 frame-0 cycle counts from 0
            // again. The 坠机 and 喷火 branches below do the same with 奶龙砸地2 and 奶龙喷火.
            特效动画.Play("奶龙舔对面");
            循环计数 = 0;
        }
        else if (回调效果 == "奶龙坠机检测对方")
        {
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            特效动画.Play("奶龙砸地2");
            循环计数 = 0;
        }
        else if (回调效果 == "奶龙喷火检测对方")
        {
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = new Quaternion(0, 0, 0, 0);
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            特效动画.Play("奶龙喷火");
            循环计数 = 0;
        }
        else if (回调效果 == "谱尼命中")
        {
            // Adds 3 to both skill cooldown timers of the hit target.
            命中目标.一技能冷却计时 += 3f;
            命中目标.二技能冷却计时 += 3f;
            // Heals 4% of the bound character's 总血量, truncated toward zero with no +1, so a 总血量 of
            // 1000 gives about 40, and values below 25 give 0.
            绑定角色.血量回复((int)(绑定角色.总血量 * 0.04f));
        }
        else if (回调效果 == "索伦森命中1")
        {
            // Calls 通灵减攻击 with 0.2 and 8 on the hit target.
            秘卷通灵功能.Instance.通灵减攻击(0.2f, 8f, 命中目标);
        }
        else if (回调效果 == "索伦森命中2")
        {
            // The colour flash goes through the RadialBlur on Camera.main, so that component must
            // be present there.
            Camera.main.GetComponent<RadialBlur>().反色(0.12f);
            // The damage is 3% of the target's own 总血量, truncated to int, so targets with more 总血量
            // take more.
            命中目标.伤害结算((int)(命中目标.总血量 * 0.03f), 10f, 1.5f, 1f);
        }
    }
    /// <summary>
    /// Handles the final key of a grab box that caught a target.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "水牢术抓取")
        {
            // Plays 水牢术命中 at once and starts 动画切换协程 with "水牢术", 7 and 2.5f.
            特效动画.Play("水牢术命中");
            StartCoroutine(动画切换协程("水牢术", 7, 2.5f));
        }
        else if (回调效果 == "鲨鱼回头")
        {
            // Marks the shark loop as used, so the following 鲨鱼 frame-4 event resets the counter
            // instead of turning around.
            循环计数 = 9;
        }
    }
}

/*
 * Drives one fighter's moveset on top of Character. Update turns two timers into gauge values and
 * regenerates energy, showing the 子技能一 icon once energy reaches 50. The 使用 methods choose the next
 * animation state from 受击状态, 攻击状态, the 可接 flags, cooldowns and timers. A动画事件 reacts to numbered
 * events inside each animation by spawning hit boxes, grab boxes, effects, dashes and sounds.
 * Clone objects spawned by earlier segments are kept in fields so later segments can swap places
 * with them, and the grab and hit callbacks set flags that later frames of 奥义 and 主动替身 read, so
 * each flag is cleared on the first frame of its move.
 */
using DG.Tweening;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

public class 晓鼬 : Character
{
    // 核心 
    public float 二技能换位计时 = 0;
    /// <summary>
    /// Assigned only in 抓取回调 when the 奥义 grab lands, and read on 奥义 event 32 to place the effect on
    /// that target; it is not cleared between casts.
    /// </summary>
    public Character 奥义标记敌方;

    // 标记
    private bool 二技能抓取命中 = false;
    /// <summary>
    /// Cleared on 奥义 event 1, set by 抓取回调, and read on event 31 to choose between the filter effect
    /// and the 攻击转阶段 jump.
    /// </summary>
    private bool 奥义抓取命中 = false;
    /// <summary>
    /// Cleared on 主动替身 event 1 and set by 受击事件 on the first hit in the stance; event 2 reads it to
    /// decide whether the stance ends.
    /// </summary>
    private bool 主动替身防反成功 = false;

    // 召唤物
    private GameObject 普攻分身 = null;
    /// <summary>
    /// Assigned on 二技能1段 event 2 and consumed on 二技能2段 event 3, where it is nulled so each clone
    /// allows one swap.
    /// </summary>
    private GameObject 二技能分身 = null;
    /// <summary>
    /// Reset on 组合技二 event 1, then assigned on event 2.
    /// </summary>
    private GameObject 组合技分身 = null;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        // Icons 0 to 2 go to the skill slots and icon 4 to the energy bar; icon 3 is shown later
        // by Update once energy reaches 50.
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        显示UI脚本.Instance.能量条图标更新(角色控制方, 技能图标[4]);
    }

    protected override void Update()
    {
        base.Update();

        // 黄条刷新
        if (二技能2段可接计时 > 0)
        {
            // The 2段 window is opened at 3 seconds on 二技能1段 event 2, so dividing by 3 maps it to
            // 1..0; 1.5 s left gives 0.5. This method only reads the timer; it does not decrement
            // it.
            二技能黄条值 = 二技能2段可接计时 / 3f;
        }
        else
        {
            二技能黄条值 = 0;
        }
        // The timer only counts down while 是否时停 is false, so a time stop freezes the window. It is
        // divided by 2 because 二技能2段 sets it to 2; 0.5 s left gives 0.25.
        if (普攻强化计时 > 0 && !是否时停)
        {
            普攻强化计时 -= Time.deltaTime;
            普攻黄条值 = 普攻强化计时 / 2f;
            // 结束
            if (普攻强化计时 <= 0)
            {
                // Clamps to zero so the gauge never shows a negative value and 使用普攻's "> 0" test
                // fails once the window ends.
                普攻强化计时 = 0;
                普攻黄条值 = 0;
            }
        }

        // 能量条刷新
        if (当前能量 < 100)
        {
            // 3 energy per second while below 100, so 0 to 50 takes about 16.7 s; nothing here
            // caps it, so the last frame can leave it slightly above 100.
            当前能量 += 3f * Time.deltaTime;
            // The flag makes the icon call happen once per unlock; 使用子技能一 clears the flag when it
            // spends energy.
            if (当前能量 >= 50 && !子技能一可接)
            {
                显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[3]);
                子技能一可接 = true;
            }
            // The status UI is refreshed every frame in both branches.
            显示UI脚本.Instance.状态UI更新();
        }
        else
        {
            // Also unlocks when energy is already at or above 100.
            if (!子技能一可接)
            {
                显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[3]);
                子技能一可接 = true;
            }
            显示UI脚本.Instance.状态UI更新();
        }
    }

    protected override void 霸体更新()
    {
        base.霸体更新();
        // Indexing [0] requires a clip playing on animator layer 0, or the array is empty.
        string 动画名 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        // 奥义 only raises the level to at least 3 and never lowers it.
        if (霸体等级 < 3 && 动画名 == "奥义")
        {
            霸体等级 = 3;
        }
        // The listed skill clips force the level to 1 unless 是否霸体 is set.
        if (霸体等级 != 1 && !是否霸体 && (
            动画名 == "一技能1段" ||
            动画名 == "二技能1段" ||
            动画名 == "一技能2段" ||
            动画名 == "二技能2段" ||
            动画名 == "组合技一" ||
            动画名 == "组合技二" ||
            动画名 == "强化普攻"
        ))
        {
            霸体等级 = 1;
        }
        // Basic attack segments 1 to 5 drop the level to 0 when it is at least 1 and 是否霸体 is not
        // set.
        if (霸体等级 >= 1 && !是否霸体 && (
            动画名 == "普攻1段" ||
            动画名 == "普攻2段" ||
            动画名 == "普攻3段" ||
            动画名 == "普攻4段" ||
            动画名 == "普攻5段"
        ))
        {
            霸体等级 = 0;
        }
        // This check reads 当前动画名 rather than the clip name, and only raises the level to 1.
        if (当前动画名 == "主动替身" && 霸体等级 < 1 && !是否霸体)
        {
            霸体等级 = 1;
        }
    }

    /// <summary>
    /// Dispatches first on 当前动画名, then on 触发帧. Numbers such as 31/32 and 41/42 are separate event
    /// ids within one animation, and any number a branch does not list is ignored.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "出场")   //  出场
        {
            if (触发帧 == 1)
            {
                播放音效(0, 1);
            }
        }

        else if (当前动画名 == "普攻1段")  //  野心展翅击·壹
        {
            if (触发帧 == 1)
            {
                水平冲刺(0.5f, 15f, 15f);
                播放音效(3, 4);
            }
            else if (触发帧 == 2)
            {
                // The hit box center sits 1 unit along 攻击方向.x from the base, so facing left (x =
                // -1) puts it at base x - 1.
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.5f, 1.5f), "普攻1段", this, new float[] { 0f, 5f }, 0.15f, 140, 0, "普攻", "击飞", 5f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
        }

        else if (当前动画名 == "强化普攻")     //  野心展翅击·壹
        {
            if (触发帧 == 1)
            {
                水平冲刺(8f, 45f, 15f);
            }
            else if (触发帧 == 2)
            {
                // The strengthened attack offsets by -1, behind the facing direction, and reuses
                // the "普攻1段" label.
                生成攻击框(new Vector2(底座控制.transform.position.x - 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 2f), "普攻1段", this, new float[] { 0f, 6.5f }, 0.25f, 160, 1, "普攻", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 7f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 3, "打击", 4, "暂无", "暂无");
            }
        }

        else if (当前动画名 == "普攻2段")   //  野心杀矢
        {

            if (触发帧 == 1)
            {
                // Clearing the clone at the chain's first event means 普攻3段 can only swap with a
                // clone spawned in this chain.
                普攻分身 = null;
                水平冲刺(1.5f, 20f, 20f);
                播放音效(5, 6);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.5f, 1.5f), "普攻2段", this, new float[] { 0f, 5f }, 0.15f, 100, 0, "普攻", "浮空", 1.5f, "空中受击1", "僵直", 0.5f, "地面受击2", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                水平冲刺(2f, 25f, 20f);
                播放音效(7, 8);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻2段", this, new float[] { 0f, 6.5f }, 0.15f, 150, 0, "普攻", "击飞", 6f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 25f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 3, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // The clone spawns at the character's own x (offset 0) and is stored for 普攻3段 and
                // 普攻4段.
                普攻分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "分身普攻1", this, 角色归属);
            }
        }

        else if (当前动画名 == "普攻2段改")     //  野心杀矢
        {
            if (触发帧 == 1)
            {
                // Repeats events 3 to 5 of 普攻2段 as events 1 to 3, so it also clears and then
                // re-spawns the clone.
                普攻分身 = null;
                水平冲刺(2f, 25f, 20f);
                播放音效(7, 8);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻2段", this, new float[] { 0f, 6.5f }, 0.15f, 150, 0, "普攻", "击飞", 6f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 25f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 3, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                普攻分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "分身普攻1", this, 角色归属);
            }
        }

        else if (当前动画名 == "普攻3段")   //  野心杀弓
        {
            if (触发帧 == 1)
            {
                播放音效(8, 9);
            }
            else if (触发帧 == 2)
            {
                // With the clone present, holding up (输入方向.y > 0) swaps places with it and
                // switches to 普攻4段. Otherwise the clone goes to stage 0 and the body is placed 15
                // units behind it: a clone at x = 20 facing right puts the body at x = 5.
                if (普攻分身)
                {
                    // 向前生成
                    if (底座控制.输入方向.y > 0)
                    {
                        // The old position must be saved before moving the body, because it
                        // becomes the clone's destination.
                        Vector3 本体位置 = 底座位置.position;
                        // Only x is taken from the clone; y is kept and z set to 0, so the swap is
                        // horizontal.
                        底座位置.position = new Vector3(普攻分身.transform.position.x, 底座位置.position.y, 0);
                        自身翻转();
                        // 移形后变化
                        攻击转阶段("普攻4段", "普攻4段", 0, false);

                        // The clone takes the saved position, completing the swap.
                        普攻分身.transform.position = 本体位置;
                        普攻分身.GetComponentInChildren<晓鼬特效脚本>().特效转阶段("", 25);
                    }
                    else
                    {
                        普攻分身.GetComponentInChildren<晓鼬特效脚本>().特效转阶段("", 0);
                        // 正常挪动回去
                        底座位置.position = new Vector3(普攻分身.transform.position.x - 15f * 攻击方向.x, 底座位置.position.y, 0);
                    }
                }
            }
            else if (触发帧 == 3)
            {
                // A second swap chance later in 普攻3段, with no state change and effect stage 45.
                if (普攻分身 && 底座控制.输入方向.y > 0)
                {
                    // 向前生成
                    Vector3 本体位置 = 底座位置.position;
                    底座位置.position = new Vector3(普攻分身.transform.position.x, 底座位置.position.y, 0);
                    自身翻转();
                    // 移形后变化

                    普攻分身.transform.position = 本体位置;
                    普攻分身.GetComponentInChildren<晓鼬特效脚本>().特效转阶段("", 45);
                }
            }
        }

        else if (当前动画名 == "普攻4段")   //  野心杀矢
        {
            if (触发帧 == 1)
            {
                播放音效(11, 12);
            }
            else if (触发帧 == 2)
            {
                播放音效(13, 1f);
            }
            else if (触发帧 == 31)
            {
                // Events 31 and 32 are two hits centered 7.5 units ahead; the first adds 水平吸附 with
                // 1.5 × 攻击方向.x, the second hits harder with no pull.
                生成攻击框(new Vector2(底座控制.transform.position.x + 7.5f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(16f, 1.5f), "普攻2段", this, new float[] { 0f, 7f }, 0.15f, 60, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 23f, 7f, "水平吸附", 1.5f * 攻击方向.x, 0.1f, 10f, 0.1f, 0f, "单次", 1, 4, "斩击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 32)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 7.5f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(17f, 1.5f), "普攻2段", this, new float[] { 0f, 8f }, 0.15f, 150, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 4, "斩击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Same swap as 普攻3段 event 3, checked again inside 普攻4段.
                if (普攻分身 && 底座控制.输入方向.y > 0)
                {
                    // 向前生成
                    Vector3 本体位置 = 底座位置.position;
                    底座位置.position = new Vector3(普攻分身.transform.position.x, 底座位置.position.y, 0);
                    自身翻转();
                    // 移形后变化

                    普攻分身.transform.position = 本体位置;
                    普攻分身.GetComponentInChildren<晓鼬特效脚本>().特效转阶段("", 45);
                }
            }
        }

        else if (当前动画名 == "普攻5段")   //  野心杀刺
        {
            if (触发帧 == 1)
            {
                播放音效(14, 15);
            }
            else if (触发帧 == 2)
            {
                // The effect spawns 2 units ahead with its label string.
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "豪火球", this, 角色归属);
            }
        }

        else if (当前动画名 == "一技能1段")     //  风魔遁·豪火球
        {
            if (触发帧 == 1)
            {
                播放音效(16, 17);
            }
            else if (触发帧 == 2)
            {
                // This effect spawns 10 units ahead of the base.
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 10f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "天照一技能", this, 角色归属);
            }
        }

        else if (当前动画名 == "一技能2段")     //  风魔遁·风太刀
        {
            if (触发帧 == 1)
            {
                播放音效(18, 1f);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "分身一技能", this, 角色归属);
            }
        }

        else if (当前动画名 == "二技能1段")     //  晓移形
        {
            if (触发帧 == 1)
            {
                播放音效(20, 21);
            }
            else if (触发帧 == 2)
            {
                // Storing the clone enables the 2段 swap. The 3-second window matches the divisor
                // in Update, and 定时无敌(1) runs alongside.
                二技能分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "分身二技能", this, 角色归属);
                二技能2段可接计时 = 3;
                定时无敌(1);
            }
            else if (触发帧 == 3)
            {
                水平冲刺(13f, 20f, 15f);
            }
            else if (触发帧 == 41)
            {
                // Events 41 and 42 are two hits; the second sits 1 unit behind the facing
                // direction and is followed by a dash.
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 100, 1, "二技能", "浮空", 2f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 5f, 16f, "水平吸附", 2f * 攻击方向.x, 0.15f, 20f, 0f, 0f, "单次", 1, 4, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 42)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x - 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 100, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 20f, 10f, "暂无", 2f * 攻击方向.x, 0.15f, 20f, 0.15f, 0f, "单次", 2, 5, "暂无", 3, "暂无", "暂无");
                水平冲刺(3f, 35f, 20f);
            }
        }

        else if (当前动画名 == "二技能2段")     //  晓移形
        {
            if (触发帧 == 1)
            {
                播放音效(22, 23);
            }
            else if (触发帧 == 2)
            {
                // The 不跟随 hit box on event 2 is placed before the swap on event 3, and the one on
                // event 4 after it, so both the start point and the clone's spot are hit.
                定时消失(0.5f);
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "不跟随", new Vector2(7f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 100, 1, "二技能", "击飞", 10f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 5f, 15f, "暂无", 2f * 攻击方向.x, 0.15f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // Swaps body and clone as in 普攻3段, sets the clone to stage 98 and nulls the field.
                // It then opens the 2-second strengthened basic attack window that 使用普攻 checks.
                if (二技能分身)
                {
                    Vector3 本体位置 = 底座位置.position;
                    底座位置.position = new Vector3(二技能分身.transform.position.x, 底座位置.position.y, 0);
                    二技能分身.transform.position = 本体位置;
                    二技能分身.GetComponentInChildren<晓鼬特效脚本>().特效转阶段("", 98);
                    二技能分身 = null;
                    普攻强化计时 = 2;
                }
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "不跟随", new Vector2(7f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 100, 1, "二技能", "击飞", 10f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 5f, 15f, "暂无", 2f * 攻击方向.x, 0.15f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
        }

        else if (当前动画名 == "组合技一")     //  晓移形·疾
        {
            if (触发帧 == 1)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技一", this, 角色归属);
            }
            else if (触发帧 == 2)
            {
                定时消失(0.9f);
            }
            else if (触发帧 == 3)
            {
                // The blur call requires the main camera to carry a RadialBlur component, or
                // GetComponent yields null.
                水平瞬移(-14f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                播放音效(30, 31);
            }
            else if (触发帧 == 4)
            {
                // These two hit boxes are positioned from 底座位置, not 底座控制.transform.
                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(14f, 2.5f), "组合技", this, new float[] { 0f, 8f }, 0.2f, 200, 1, "组合技", "浮空", 2.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 8f, "中心吸附", 0f, 0.15f, 20f, 0.1f, 0f, "暂无", 1, 0, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(14f, 2.5f), "组合技", this, new float[] { 0f, 8f }, 0.2f, 200, 1, "组合技", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 8f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "暂无", 1, 0, "打击", 4, "暂无", "暂无");
            }
        }

        else if (当前动画名 == "组合技二")     //  晓移形·势
        {
            if (触发帧 == 1)
            {
                组合技分身 = null;
                播放音效(10, 11);
            }
            else if (触发帧 == 2)
            {
                // The clone spawns 1 unit ahead and is stored in 组合技分身.
                组合技分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技", this, 角色归属);
            }
        }

        else if (当前动画名 == "奥义")          //  晓天照
        {
            if (触发帧 == 1)
            {
                // Clearing the hit flag here keeps a hit from an earlier cast from reaching event
                // 31.
                时停(1f);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 6f * 攻击方向.x, 角色位置.position.y + 4f), 20, 2, 0.8f, 20);
                播放音效(24, 25);
                奥义抓取命中 = false;
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // The last argument is the string 抓取回调 matches, which is how event 31 learns
                // whether the 25×6 grab box centered 9 ahead caught someone.
                生成抓取框(new Vector2(底座控制.transform.position.x + 9f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(25f, 6f), "奥义", this, new float[] { 0f, 11f }, 0.2f, 300, 2, "奥义", true, "晓鼬奥义抓取", "固定抓取", 0.1f, "抓取受击1", 4f, "晓鼬一技能抓取", 攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 2, 3, "打击", 4, "闪黑", "暂无", "奥义抓取命中检测");
            }
            else if (触发帧 == 31)
            {
                // A hit adds the camera-following filter; a miss calls 攻击转阶段 with 46.
                if (奥义抓取命中)
                {
                    生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义滤镜", "跟随相机", this, "奥义层");
                }
                else
                {
                    攻击转阶段("奥义", "奥义", 46); // 未命中跳转到停止
                }
            }
            else if (触发帧 == 32)
            {
                // 奥义标记敌方 is assigned only by 抓取回调, so this line needs a grab to have landed in
                // some cast, or the field is null.
                生成攻击特效(技能预制体[1], new Vector2(奥义标记敌方.底座位置.position.x, 奥义标记敌方.底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义特效", this, 角色归属);
            }
            else if (触发帧 == 4)
            {
                // Event 4 hides the character and stops the animation; event 6 undoes the hiding,
                // and event 7 restores the camera after the close-up from event 1.
                消失();
                动画停止();
            }
            else if (触发帧 == 5)
            {
                播放音效(28, 29, 1, 1f);
            }
            else if (触发帧 == 6)
            {
                消失解除();
            }
            else if (触发帧 == 7)
            {
                战斗通用事件.Instance.镜头恢复();
            }
        }
        else if (当前动画名 == "主动替身")
        {
            if (触发帧 == 1)
            {
                // The parry stance clears its flag and raises a shield for 0.99; 受击事件 watches for
                // a hit while 攻击状态 is 主动替身.
                主动替身防反成功 = false;

                护盾(0.99f);
            }
            else if (触发帧 == 2)
            {
                // With no hit by event 2, the stance jumps with 攻击转阶段(…, 67) and drops the shield;
                // after a success, 受击事件 has already set the flag, so this is skipped.
                if (!主动替身防反成功)
                {
                    攻击转阶段("主动替身", "主动替身", 67);

                    护盾解除();
                }
            }
            else if (触发帧 == 3)
            {
                // Teleports onto the nearest enemy and copies its facing. With no enemy, the
                // position stays unchanged, but the blur, shake and sound still play.
                Character 敌人 = 追踪最近敌方();
                if (敌人 != null)
                {
                    // 适应敌人的朝向
                    if (敌人.攻击方向.x == 1f)
                    {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0, 0, 0, 0);
                    }
                    else if (敌人.攻击方向.x == -1f)
                    {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0, 180, 0, 0);
                    }
                    // 移动到其位置
                    底座位置.position = new Vector3(敌人.底座位置.position.x, 敌人.底座位置.position.y, 0);
                }
                // 镜头震动模糊
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(30, 31);
            }
            else if (触发帧 == 4)
            {
                // Two hits at the new position, built from 底座位置 and labelled "不跟随底座".
                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(14f, 2.5f), "奥义", this, new float[] { 0f, 8f }, 0.2f, 200, 1, "奥义", "浮空", 2.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 8f, "中心吸附", 0f, 0.15f, 20f, 0.1f, 0f, "暂无", 1, 0, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(14f, 2.5f), "奥义", this, new float[] { 0f, 8f }, 0.2f, 200, 1, "奥义", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 8f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "暂无", 1, 0, "打击", 4, "暂无", "暂无");
            }
        }
    }

    /// <summary>
    /// Every transition requires 受击状态 "无", and each chained step needs 普攻可接, which it clears. 3段
    /// goes straight to 5段, while 4段 is entered only through the swap in 普攻3段 event 2.
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            // 普攻强化
            if (攻击状态 == "无" && 普攻强化计时 > 0)
            {
                普攻可接 = false;
                // Setting 0.1 rather than 0 lets the window and gauge run out over the next frames
                // in Update.
                普攻强化计时 = 0.1f;
                攻击转阶段("强化普攻", "强化普攻", 0);
            }
            else if (攻击状态 == "无")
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

            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }

            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0, false);
            }

            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }

            else if (攻击状态 == "一技能1段" && 组合技可接)
            {
                组合技可接 = false;
                攻击转阶段("一技能2段", "一技能2段", 0);
            }
        }
    }

    /// <summary>
    /// An idle start or open 一技能可接 starts 1段 only when off cooldown. The 二技能1段 combo branch is
    /// reached only when that first condition fails, and it shares the 一技能 cooldown.
    /// </summary>
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0)
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    技能冷却("一技能", 10f);
                }
            }
            else if (攻击状态 == "二技能1段" && 组合技可接 && 一技能冷却计时 <= 0)
            {
                技能冷却("一技能", 10f);
                攻击转阶段("组合技一", "组合技一", 0);
            }
        }
    }

    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            // The first block starts 1段 off cooldown and returns. Right after 1段 the cooldown is
            // positive, so the next press falls through to the second block and enters 2段 if the
            // window is open, consuming the window and setting the cooldown to 10 again.
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0)
                {
                    技能冷却("二技能", 10f);
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    return;
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能2段可接计时 > 0)
                {
                    二技能2段可接计时 = 0;
                    技能冷却("二技能", 10f);
                    攻击转阶段("二技能2段", "二技能2段", 0);
                }             
            }
        }
    }

    /// <summary>
    /// These four overrides only forward to the Character versions.
    /// </summary>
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
        // Needs the unlock flag, at least 50 energy, and either 秘卷通灵可接 or an idle state.
        if (受击状态 == "无" && 子技能一可接 && 当前能量 >= 50)
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                // With 100 energy, 50 remains; the icon stays, and Update sets the flag again next
                // frame. With 70, 20 remains, so slot 1 is closed until Update re-enables it at
                // 50.
                子技能一可接 = false;   // 使用前提手设置
                当前能量 -= 50;

                //UI消除
                if (当前能量 < 50)
                {
                    显示UI脚本.Instance.子技能关闭(角色控制方, 1);
                }
                攻击转阶段("主动替身", "主动替身", 0);
            }
        }
    }

    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻标记")
        {
            
        }
    }

    /// <summary>
    /// Each flag is set only once per cast. The 奥义 target recorded is the first grabbed in a cast
    /// that starts with the flag cleared.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能抓取命中检测" && !二技能抓取命中)
        {
            二技能抓取命中 = true;
        }
        if (回调效果 == "奥义抓取命中检测" && !奥义抓取命中)
        {
            奥义抓取命中 = true;
            奥义标记敌方 = 命中目标;
        }
    }

    public override void 受击事件()
    {
        // Only the first hit in the stance counts. Setting 攻击状态 to "防反成功" and the flag makes later
        // hits fail this test, while the shield is dropped and 攻击转阶段 is called with 25.
        if (攻击状态 == "主动替身" && !主动替身防反成功 && 受击状态 == "无")
        {
            主动替身防反成功 = true;
            攻击状态 = "防反成功";
            定时消失(1.3f);
            // 时停
            时停(0.3f, 0.3f);
            护盾解除();
            攻击转阶段("主动替身", "主动替身", 25);
            播放音效(2);
            水平冲刺(0.1f, 20, 20);
            生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "防反滤镜", "跟随相机", this, "奥义层");
        }
    }
}

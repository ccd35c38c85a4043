/*
 * Drives one fighter built on Character. Input overrides read the current 攻击状态 and the stage
 * timers, then call 攻击转阶段 to start the next attack stage. A动画事件 and the parameterless Skill, Pg
 * and Aoyi methods spawn the hitboxes, grab boxes, effects and teleports for those stages. Update
 * keeps energy and the two sub-skill unlocks in step with the UI, and the hit, grab and poise
 * overrides react to contact. Fields such as fangfan, z1, 后撤, 抓1 and 抓2 are set when a move starts
 * or connects and read later, so a follow-up depends on which branch launched it.
 */
using UnityEngine;

public class 虚白 : Character
{
    /// <summary>
    /// t1, t2 and t3 are fallback anchors for the Skill3, Skill4 and Skill6 teleports, used when no
    /// marked target (z1) exists or, for t2, when no parry happened.
    /// </summary>
    public Transform t1;
    public Transform t2;
    public Transform t3;
    /// <summary>
    /// When true, pressing skill one during 二技能1 or 二技能2 branches into 二技能z2 or 二技能z1.
    /// </summary>
    public bool zu1;
    public bool zu2;
    /// <summary>
    /// Gates every transition into 二接a from normal attack and from skill two.
    /// </summary>
    public bool pu;
    /// <summary>
    /// The target last struck by a box whose hit callback is "虚白反"; cleared whenever a skill-one
    /// branch starts, so the teleports fall back to t1/t3 until a new hit lands.
    /// </summary>
    [HideInInspector] public Character z1;
    /// <summary>
    /// Grab-landed flags: cleared when the grab stage starts, set true by 抓取回调, checked by Skill7
    /// and Skill8.
    /// </summary>
    bool 抓1;
    bool 抓2;
    public float cd1;
    /// <summary>
    /// Set to 1 when a parry is entered out of 一技能1 and reset to 0 by skill one, so each 一技能1 cast
    /// allows one parry; Skill4 reads it to choose its teleport.
    /// </summary>
    int fangfan;
    /// <summary>
    /// Route code for 二接a: 0 from skill-two stages, 1 from 防反, 2 from 防反1, 3 from 替身, 子技能1 or 转刀;
    /// it picks the 二接a box's skill name and its poise level.
    /// </summary>
    int 后撤;
    /// <summary>
    /// Enables the energy-paid re-parry in 受击事件.
    /// </summary>
    public bool fangfan1;
    /// <summary>
    /// Hold timer for the parry follow-up; 防反长按1 is its value as of the previous Update, used to
    /// spot when the timer stopped growing.
    /// </summary>
    float 防反长按 = 0;
    float 防反长按1 = 0;

    protected override void Start()
    {
        base.Start();
        // Passes the first three icons for skills one, two and the third slot; the sub-skill icons
        // at indices 3 and 4 are sent only when each unlock turns on.
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);

    }
    protected override void Update()
    {
        base.Update();
        // Below 6 energy both sub-skills are locked and their UI slots closed; the flag check
        // keeps the UI call to once per change.
        if (当前能量 < 6)
        {
            if (子技能一可接)
            {
                子技能一可接 = false;
                显示UI脚本.Instance.子技能关闭(角色控制方, 1);
            }
            if (子技能二可接)
            {
                子技能二可接 = false;
                显示UI脚本.Instance.子技能关闭(角色控制方, 2);
            }
        }
        // Unlocking needs strictly more than 6, so at exactly 6 neither branch runs and the flags
        // keep whatever they had.
        if (当前能量 > 6 && 子技能二可接 == false)
        {
            子技能二可接 = true;
            显示UI脚本.Instance.子技能二启用(角色控制方, 技能图标[4]);
        }
        if (当前能量 > 6 && 子技能一可接 == false)
        {
            子技能一可接 = true;
            显示UI脚本.Instance.子技能一启用(角色控制方, 技能图标[3]);
        }
        // The hold detector: 使用普攻 grows 防反长按 each call while it is above 0. If an Update finds the
        // value unchanged since the last Update, the hold has ended and both timers drop to 0. It
        // is skipped during time stop so a frozen frame does not end a hold.
        if (!是否时停)
        {
            if (防反长按1 != 防反长按)
            {
                防反长按1 = 防反长按;
            }
            else if (防反长按 != 0)
            {
                防反长按 = 0;
                防反长按1 = 0;
            }
        }
        // Bars are the remaining follow-up window over its full 3 seconds, e.g. 1.5 left on
        // 一技能2段可接计时 gives 0.5; skill two shows whichever of its two windows is longer.
        一技能黄条值 = 一技能2段可接计时 / 3f;
        二技能黄条值 = Mathf.Max(二技能3段可接计时, 二技能2段可接计时) / 3f;
        // Regeneration runs only below 12 and only when not being hit: 0.95 per second idle, 0.35
        // per second while attacking. Skill gains and parries add on top and can push energy past
        // 12.
        if (当前能量 < 12 && 受击状态 == "无")
        {
            if (受击状态 == "无" && 攻击状态 == "无")
            {
                当前能量 += Time.deltaTime * 0.95f;
            }
            else if (受击状态 == "无")
            {
                当前能量 += Time.deltaTime * 0.35f;
            }
        }
        显示UI脚本.Instance.状态UI更新();
    }

    public override void 使用普攻()
    {
        // Extends the parry hold started in 受击事件; it only grows from a nonzero start, so it stays
        // 0 unless a parry set it.
        if (防反长按 > 0)
        {
            防反长按 += Time.deltaTime;
        }
        if (受击状态 == "无")
        {
            // Five-step combo. Each step clears 普攻可接, so the next press does nothing until
            // something sets it true again. The steps play 普攻1, 普攻3, 一追二, 普攻5 and 普攻6 in that
            // order.
            if (攻击状态 == "无" && 特殊形态 == "暂无")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻3", 0);
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "一追二", 0);
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻5", 0);
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻6", 0);
            }

            else if (攻击状态 == "一技能1" && fangfan == 0 && 普攻可接)
            {
                fangfan = 1;
                攻击转阶段("防反", "防反", 0);
            }
            else if (攻击状态 == "二技能1" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 0;
            }
            else if (攻击状态 == "二技能2" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 0;

            }
            else if (攻击状态 == "二技能z1" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 0;
            }
            else if (攻击状态 == "替身" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 3;
            }
            else if (攻击状态 == "子技能1" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 3;
            }
            else if (攻击状态 == "转刀" && pu == true)
            {
                攻击转阶段("二接a", "二接a", 0);
                后撤 = 3;
            }
        }

    }
    public override void 使用一技能()
    {
        // An open second-stage window is checked before cooldown, so while 一技能2段可接计时 is above 0 a
        // press always gives 一技能2, even if the cooldown has ended.
        if ((攻击状态 == "无" || 一技能可接) && 受击状态 == "无" && 一技能2段可接计时 > 0)
        {
            一技能2段可接计时 = 0;
            当前能量 += 1;
            // Cleared so Skill7 can end the stage if Skill5's grab box misses.
            抓1 = false;
            技能冷却("", cd1);
            攻击转阶段("一技能2", "一技能2", 0);
        }
        else if ((攻击状态 == "无" || 一技能可接) && 受击状态 == "无" && 一技能冷却计时 <= 0)
        {
            // A fresh cast resets the parry allowance, the marked target and the hold timers, and
            // opens a 3-second window for 一技能2.
            fangfan = 0;
            z1 = null;
            防反长按 = 0;
            防反长按1 = 0;
            当前能量 += 1;
            一技能2段可接计时 = 3;
            技能冷却("", cd1);
            攻击转阶段("一技能1", "一技能1", 0);
        }
        else if (攻击状态 == "二技能2" && zu1 && 一技能冷却计时 <= 0)
        {
            fangfan = 0;
            z1 = null;
            当前能量 += 1;
            一技能2段可接计时 = 3;
            技能冷却("", cd1);
            攻击转阶段("二技能z1", "二技能z1", 0);
        }
        else if (攻击状态 == "二技能1" && zu1 && 一技能冷却计时 <= 0)
        {
            fangfan = 0;
            z1 = null;
            当前能量 += 1;
            一技能2段可接计时 = 3;
            技能冷却("", cd1);
            攻击转阶段("二技能z2", "二技能z2", 0);
        }

    }
    public override void 使用二技能()
    {
        // From a parry, skill two cuts into 二接a; route 1 after 防反 and route 2 after 防反1, the
        // latter also raising poise to 2 in 霸体更新.
        if (攻击状态 == "防反" && pu == true)
        {
            攻击转阶段("二接a", "二接a", 0);
            后撤 = 1;
        }
        else if (攻击状态 == "防反1" && pu)
        {
            攻击转阶段("二接a", "二接a", 0);
            后撤 = 2;
        }
        else if ((攻击状态 == "无" || 二技能可接) && 受击状态 == "无" && 二技能3段可接计时 > 0)
        {
            二技能3段可接计时 = 0;
            当前能量 += 1;
            // Cleared so Skill8 ends stage three if Skill9's grab misses; a hit instead moves to
            // 二技能4 through 抓取回调.
            抓2 = false;
            技能冷却("二技能", 12);
            攻击转阶段("二技能3", "二技能3", 0);
        }
        else if ((攻击状态 == "无" || 二技能可接) && 受击状态 == "无" && 二技能2段可接计时 > 0)
        {
            // Stage two hands over to stage three: it opens the 3-second stage-3 window and closes
            // its own.
            二技能3段可接计时 = 3;
            当前能量 += 1;
            二技能2段可接计时 = 0;
            技能冷却("二技能", 14);
            攻击转阶段("二技能2", "二技能2", 0);
        }
        else if ((攻击状态 == "无" || 二技能可接) && 受击状态 == "无" && 二技能冷却计时 <= 0)
        {
            二技能2段可接计时 = 3;
            当前能量 += 1;
            技能冷却("二技能", 13);
            攻击转阶段("二技能1", "二技能1", 0);
        }
    }
    public override void 使用子技能一()
    {
        // Both sub-skills cost 6 energy. The unlock flag is set only above 6, yet the spend check
        // is >= 6, so e.g. 6.4 energy pays and leaves 0.4, which relocks both sub-skills on the
        // next Update.
        if ((攻击状态 == "无" || 秘卷通灵可接) && 受击状态 == "无" && 子技能一可接)
        {
            if (当前能量 >= 6)
            {
                子技能一可接 = false;
                当前能量 -= 6;
                攻击转阶段("转刀", "转刀", 0);
                显示UI脚本.Instance.子技能关闭(角色控制方, 1);
            }

        }
    }
    public override void 使用子技能二()
    {
        if ((攻击状态 == "无" || 秘卷通灵可接) && 受击状态 == "无" && 子技能二可接)
        {
            if (当前能量 >= 6)
            {
                子技能二可接 = false;
                当前能量 -= 6;
                攻击转阶段("子技能1", "子技能1", 0);
                显示UI脚本.Instance.子技能关闭(角色控制方, 2);
            }

        }
    }
    /// <summary>
    /// A hit during 防反 succeeds as a parry: it grants 6 energy, starts a 0.2 hold that 使用普攻 can
    /// extend, and switches to 防反1.
    /// </summary>
    public override void 受击事件()
    {

        if (攻击状态 == "防反")
        {
            防反长按 = 0.2f;
            当前能量 += 6;
            攻击状态 = "防反1";
            攻击转阶段("防反1", "防反1", 0);
        }
        // Runs in the same call after a parry, so with fangfan1 set energy 3 becomes 9 and then
        // 7.5, and 防反1 restarts; it also fires on later hits while the hold timer is still above
        // 0.
        if (fangfan1 && 当前能量 > 1.5f && 防反长按 > 0)
        {
            当前能量 -= 1.5f;
            攻击转阶段("防反1", "防反1", 0);
        }
    }
    protected override void 霸体更新()
    {
        base.霸体更新();
        // The ultimate animation never runs below poise level 3.
        if (霸体等级 < 3 && 当前动画名 == "奥义")
        {
            霸体等级 = 3;
        }
        // Skill animations give level 1 unless the base already set a poise state or level 1
        // holds. 二接a is left out on route 2 because the last check assigns that case level 2.
        if (霸体等级 != 1 && 是否霸体 == false)
        {
            if (当前动画名 == "一技能1" || 当前动画名 == "一技能2" || 当前动画名 == "二技能1"
            || 当前动画名 == "二技能2" || 当前动画名 == "二技能3" || 当前动画名 == "二技能4" || 当前动画名 == "一追二" || (当前动画名 == "二接a" && 后撤 != 2) ||
            当前动画名 == "二技能z1" || 当前动画名 == "二技能z2" || 当前动画名 == "子技能1" || 当前动画名 == "转刀")
            {
                霸体等级 = 1;
            }
        }
        // Normal-attack animations drop any poise to 0.
        if (霸体等级 >= 1 && 是否霸体 == false)
        {

            if (当前动画名 == "普攻1" || 当前动画名 == "普攻2" || 当前动画名 == "普攻3" || 当前动画名 == "普攻4" || 当前动画名 == "普攻5"
             || 当前动画名 == "普攻6")
            {
                霸体等级 = 0;
            }

        }
        // Runs last and ignores 是否霸体, so both parry states and the route-2 二接a always end at level
        // 2.
        if (攻击状态 == "防反" || 攻击状态 == "防反1" || (当前动画名 == "二接a" && 后撤 == 2))
        {
            霸体等级 = 2;
        }

    }
    /// <summary>
    /// Dispatches on the animation name and the frame index sent with the event. Each matching pair
    /// spawns the hitbox or movement for that moment, and a name or frame with no branch does
    /// nothing.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "奥义")
        {
            if (触发帧 == 1)
                水平冲刺(5, 30f, 30f);
        }
        else if (当前动画名 == "转刀")
        {
            // Three hits on frames 1 to 3: the first is centred on the character, the next two sit
            // 2 units ahead. Damage values are 90, 100 and 200, and the last uses 击飞 and a
            // different hit animation.
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(10f, 1.5f), "普攻1段", this, new float[2]
   {
        0f,
        6f
   }, 0.15f, 90, 1, "普攻", "浮空", 2.2f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 15f, "水平吸附", 0f * 攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "转刀豆");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(10f, 1.5f), "普攻2段", this, new float[2]
   {
        0f,
        8f
   }, 0.15f, 100, 1, "普攻", "浮空", 3.8f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 15f, "水平吸附", 0f * 攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "转刀豆");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(10f, 1.5f), "普攻2段", this, new float[2]
   {
        0f,
        8f
   }, 0.15f, 200, 1, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向.x, 0.1f, 10f, 0.1f, 0f, "单次", 2, 0, "斩击", 3, "暂无", "转刀豆");
            }
        }
        else if (当前动画名 == "二技能1")
        {
            if (触发帧 == 0)
            {
                // For skill-two stages the knockback distance is set on the Attack component
                // returned by the spawn, after the box already exists.
                生成攻击框(new Vector2(底座控制.transform.position.x + -1.6f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(11f, 2.2f), "二技能1段", this, new float[2]
   {
        0f,
        8f
   }, 0.15f, 400, 1, "二技能", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 6f;
            }
        }
        else if (当前动画名 == "二技能2")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(9f, 2.2f), "二技能2段", this, new float[2]
   {
        0f,
        7f
   }, 0.15f, 400, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 6f;
            }
        }
        else if (当前动画名 == "二技能4")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(9f, 2.2f), "二技能4段", this, new float[2]
   {
        0f,
        8f
   }, 0.15f, 400, 1, "二技能", "击飞", 15f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 6f;
            }
        }
        else if (当前动画名 == "一技能2")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 5.58f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(18f, 2.2f), "一技能2", this, new float[2]
   {
        0f,
        8f
   }, 0.2f, 400, 1, "一技能", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 18f, "空中受击1", "", "水平击退", 0, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 6f;
            }
        }
        else if (当前动画名 == "二接a")
        {
            if (触发帧 == 0)
            {
                // The route code picks the skill name this box carries, in the slot where other
                // boxes pass their own skill name: 0 gives "二技能", 1 or 2 gives "一技能", and any
                // other value gives "奥义".
                string 终止技能;
                if (后撤 == 0)
                    终止技能 = "二技能";
                else if (后撤 == 1 || 后撤 == 2)
                    终止技能 = "一技能";
                else
                    终止技能 = "奥义";

                生成攻击框(new Vector2(底座控制.transform.position.x + 4.25f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(14f, 2.2f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.15f, 300, 1, 终止技能, "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, -5f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无");
            }
        }
        else if (当前动画名 == "二技能z2")
        {
            if (触发帧 == 0)
            {
                // Both frames use the "虚白反" callback, so a hit stores the target in z1 for
                // Skill3/Skill6. Frame 0 uses 浮空 values and frame 1 uses 击飞 values.
                生成攻击框(new Vector2(底座控制.transform.position.x + 12.03f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(30f, 2.6f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.16666667f, 500, 1, "一技能", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "虚白反");
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 12.03f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(30f, 2.6f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.2f, 500, 1, "一技能", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "虚白反");
            }

        }
        else if (当前动画名 == "二技能z1")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(18.06f, 2.6f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.16666667f, 95, 1, "一技能", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "浮空", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                // The closing hit of 二技能z1 is the strongest here, with 900 damage and "两次" where
                // other boxes pass "单次" or "上下".
                生成攻击框(new Vector2(底座控制.transform.position.x + 0f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(23f, 3f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.2f, 900, 1, "一技能", "击飞", 20f, "空中受击1", "击飞", 20f, "空中受击1", "击飞", 20f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "两次", 3, 0, "斩击", 3, "暂无", "暂无");
            }

        }
        else if (当前动画名 == "防反1")
        {
            if (触发帧 == 0)
            {
                // Same pair of "虚白反" boxes as 二技能z2, placed 5.4 units ahead with a shorter 18-unit
                // width.
                生成攻击框(new Vector2(底座控制.transform.position.x + 5.4f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(18f, 2.6f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.16666667f, 500, 1, "一技能", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "虚白反");
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 5.4f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(18f, 2.6f), "二技能2", this, new float[2]
   {
        0f,
        7f
   }, 0.2f, 500, 1, "一技能", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "虚白反");
            }

        }
        else if (当前动画名 == "普攻5")
        {
            if (触发帧 == 0)
            {
                // Two 起跳 calls, the second with a negative middle value, happen before the hitbox
                // on frame 2.
                起跳(6f, 30f, 10f);
            }

            if (触发帧 == 1)
            {
                起跳(7, -38, 10);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + -0.13f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(10f, 1.6f), "二技能1段", this, new float[2]
   {
        0f,
        10f
   }, 0.15f, 200, 0, "普攻", "击飞", 9f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 35f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 15f;
            }
        }
        else if (当前动画名 == "普攻6")
        {
            if (触发帧 == 1)
            {
                起跳(7f, -45, 10);
                生成攻击框(new Vector2(底座控制.transform.position.x + -1f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(16f, 1.6f), "二技能1段", this, new float[2]
   {
        0f,
        10f
   }, 0.15f, 200, 0, "普攻", "击飞", 9f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 35f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "上下", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 11f;
            }
        }
        else if (当前动画名 == "子技能1")
        {
            if (触发帧 == 1)
            {
                // The effect spawns 2.5 units behind the character and is then moved with
                // 水平移动(100, 85); Skill1 uses the same prefab with 55.
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x - 2.5f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "虚白子技能1", this, 角色归属, "暂无", 0).GetComponent<攻击特效脚本>().水平移动(100, 85);
            }

        }
    }
    void Skill1()
    {
        生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x - 2.5f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "虚白一技能", this, 角色归属, "暂无", 0).GetComponent<攻击特效脚本>().水平移动(100, 55);
    }
    void Skill2()
    {
        生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "一追二a", this, 角色归属, "暂无", 0);
    }
    void Skill3()
    {
        // With no marked target, the character jumps to t1, takes its rotation and turns around.
        // Otherwise it faces the way z1 faces and lands 1.5 units behind it, e.g. z1 at x 10
        // facing +1 puts this character at x 8.5 facing +1.
        if (z1 == null)
        {
            底座位置.position = t1.position;
            角色位置.eulerAngles = t1.eulerAngles;
            攻击方向.x = -攻击方向.x;
        }
        else
        {
            // The facing only changes when z1's 攻击方向.x is exactly 1 or -1; any other value keeps
            // the current facing for the position sum.
            if (z1.攻击方向.x == 1)
            {
                攻击方向.x = 1;
                角色位置.rotation = new Quaternion(0, 0, 0, 0);
            }
            else if (z1.攻击方向.x == -1)
            {
                攻击方向.x = -1;
                角色位置.rotation = new Quaternion(0, 180, 0, 0);
            }
            底座位置.position = new Vector3(z1.底座位置.position.x - 1.5f * 攻击方向.x, z1.底座位置.position.y, 0);
        }
    }

    void Skill4()
    {
        // After a parry inside this 一技能1 cast, it teleports 2 units behind the nearest enemy,
        // facing the same way. With no enemy found it stays put, and without a parry it moves to
        // t2.
        if (fangfan == 1)
        {
            Character 受击角色 = 追踪最近敌方();
            if (受击角色 != null)
            {
                if (受击角色.攻击方向.x == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = new Quaternion(0, 0, 0, 0);
                }
                else if (受击角色.攻击方向.x == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
                底座位置.position = new Vector3(受击角色.底座位置.position.x - 2 * 攻击方向.x, 受击角色.底座位置.position.y, 0);
            }
        }
        else
        {
            底座位置.position = t2.position;
        }
    }
    void Skill5()
    {
        // The skill-one grab: a hit reports "虚白抓1" to 抓取回调, which only sets 抓1.
        生成抓取框(new Vector2(底座控制.transform.position.x + 1.4f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(6.91f, 2.3f), "一技能", this, new float[] { 0, 7 }, 0.1f, 200, 2, "一技能", true, "虚白抓取", "固定抓取", 0.3f, "抓取受击1", 0.55f, "虚白抓取1", 攻击方向.x * 0.7f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "虚白抓1");
    }
    void Skill6()
    {
        // Same teleport as Skill3 but with t3 as the fallback anchor.
        if (z1 == null)
        {
            底座位置.position = t3.position;
            角色位置.eulerAngles = t3.eulerAngles;
            攻击方向.x = -攻击方向.x;
        }
        else
        {
            if (z1.攻击方向.x == 1)
            {
                攻击方向.x = 1;
                角色位置.rotation = new Quaternion(0, 0, 0, 0);
            }
            else if (z1.攻击方向.x == -1)
            {
                攻击方向.x = -1;
                角色位置.rotation = new Quaternion(0, 180, 0, 0);
            }
            底座位置.position = new Vector3(z1.底座位置.position.x - 1.5f * 攻击方向.x, z1.底座位置.position.y, 0);
        }
    }



    void Skill7()
    {
        // Ends the attack when the skill-one grab caught nothing since 一技能2 began.
        if (抓1 == false)
        {
            攻击结束();
        }
    }
    void Skill8()
    {
        // Ends the attack when the skill-two grab caught nothing since 二技能3 began; a catch has
        // already switched to 二技能4.
        if (抓2 == false)
        {
            攻击结束();
        }
    }
    void Skill9()
    {
        // The skill-two grab lasts 0.5 against 0.1 for Skill5 and reports "虚白抓2".
        生成抓取框(new Vector2(底座控制.transform.position.x + 1.4f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(6.91f, 2.3f), "二技能", this, new float[] { 0, 7 }, 0.5f, 200, 2, "二技能", true, "虚白抓取", "固定抓取", 0.3f, "抓取受击1", 0.85f, "虚白抓取o", 攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0, 0, "单次", 1, 2, "打击", 1, "暂无", "暂无", "虚白抓2");

    }
    void Pg1()
    {
        // The Pg boxes grow along the chain: damage 140, 150, 160, 180, knockback distance 6, 8,
        // 7, 10, and the last one launches grounded targets with 击飞.
        生成攻击框(new Vector2(底座控制.transform.position.x + 1.54f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(5.27f, 1.5f), "普攻1段", this, new float[2]
   {
            0f,
            5f
   }, 0.1f, 140, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 8f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 6f;

    }
    void Pg2()
    {
        生成攻击框(new Vector2(底座控制.transform.position.x + 1.54f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(5.27f, 1.5f), "普攻1段", this, new float[2]
   {
        0f,
        5f
   }, 0.1f, 150, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.5f, "地面受击2", "暂无", 0.5f, "地面受击2", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 8f;

    }
    void Pg3()
    {
        生成攻击框(new Vector2(底座控制.transform.position.x + 1.96f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(7.91f, 1.5f), "普攻1段", this, new float[2]
   {
        0f,
        6f
   }, 0.1f, 160, 0, "普攻", "击飞", 8f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 0f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 21f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 7f;

    }
    void Pg4()
    {
        生成攻击框(new Vector2(底座控制.transform.position.x + 1.77f * 攻击方向.x, 底座控制.transform.position.y), "跟随底座", new Vector2(9.68f, 2.15f), "普攻1段", this, new float[2]
   {
       0f,
       7f
   }, 0.1f, 180, 0, "普攻", "击飞", 18f, "空中受击1", "击飞", 19f, "空中受击1", "击飞", 19f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 28f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "暂无").GetComponent<Attack>().击退距离 = 10f;
    }
    void Aoyi1()
    {
        // Opens the ultimate: a 5.6 time stop and a close-up 5 units ahead of and 4 above the
        // character.
        时停(5.6f);
        战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 5f * 攻击方向.x, 角色位置.position.y + 4), 20, 6, 0.8f, 20);

    }
    void Aoyi2()
    {
        // The filter effect is placed at the main camera's x and y, with the "跟随相机" mode.
        生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "虚白滤镜" , "跟随相机", this, "滤镜层");

    }
    void Aoyi3()
    {
        // Second close-up centred on the character and passed to the 不限位 variant of the close-up
        // call.
        战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 4), 20, 3.9f, 1.1f, 20);
    }
    void Aoyi4()
    {
        生成攻击特效(技能预制体[3], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "虚白奥义", this, 角色归属, "暂无", 0);
    }
    /// <summary>
    /// Grab results: "虚白抓1" only records the catch, while "虚白抓2" also jumps straight into 二技能4 with
    /// an extra false argument.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "虚白抓1")
        {
            抓1 = true;
        }
        if (回调效果 == "虚白抓2")
        {
            抓2 = true;
            攻击转阶段("二技能4", "二技能4", 0, false);
        }
    }
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Every reported hit gives 0.1 energy whatever its callback; only "虚白反" hits also mark the
        // target for the teleports.
        当前能量 += 0.1f;
        if (回调效果 == "虚白反")
        {
            z1 = 命中目标;
        }
    }
}

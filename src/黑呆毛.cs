/*
 * Drives one playable fighter. Numbered animation events spawn its hitboxes, grab boxes, effects,
 * dashes and camera moves. The input methods choose which stage to enter from 攻击状态, cooldowns, the
 * form flag and 当前奥义点数. 使用奥义 enters a shielded 防御 stage. A hit absorbed there makes 受击事件 switch to
 * 防御成功, which unlocks 普攻防反 and the 2段 skill variants, while a skill pressed inside the short
 * 奥义可接计时 window launches 奥义 instead. Update keeps the skill icons in step with that window and the
 * guard state, and 抓取回调 reports grab hits back to the 奥义 events.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class 黑呆毛 : Character
{
    /// <summary>
    /// Set to true only by 受击事件, when the shield absorbs a hit during 防御. Both guard end events,
    /// the 2段 skill entries and both routes into 奥义 clear it. Combined with 攻击状态 == "防御成功", it
    /// selects the counter moves.
    /// </summary>
    public bool 是否防御成功;
    /// <summary>
    /// Written only through 切换形态: the 一技能 stages and the 一技能 route into 奥义 set it, the 二技能 stages
    /// and the 二技能 route into 奥义 clear it. 使用普攻 reads it to pick the plain or 强化 animation for hits
    /// one to four.
    /// </summary>
    public bool 是否鸣神形态;
    /// <summary>
    /// Latch so Update swaps to the guard-success icons once when 防御成功 begins and back once when it
    /// ends, rather than on every frame.
    /// </summary>
    public bool 图标是否改变;
    /// <summary>
    /// Reset at 奥义 event 1 and set by 抓取回调 when the 奥义 grab lands, so 奥义 event 4 sees only the
    /// current cast's result.
    /// </summary>
    public bool 是否奥义抓取命中;
    /// <summary>
    /// Repeats left for the running 一技能 stage: 3 for 一技能1段 and 2 for 一技能2段, counted down at each
    /// stage's loop event.
    /// </summary>
    private int 二技能循环次数;

    /// <summary>
    /// Seconds left in which a skill press during 防御 becomes 奥义, where 0 means closed. 防御 event 1
    /// opens it at 0.5, and starting 奥义 cuts it to 0.05, so Update restores the normal icons a
    /// moment later.
    /// </summary>
    private float 奥义可接计时;

    // 雷球目标
    public Character 雷球标记目标;

    #region 特有

    protected override void Awake()
    {
        base.Awake();


    }

    protected override void Start()
    {
        base.Start();

        // 初始化
        当前能量 = 100f;

        // 初始化UI显示
        显示UI脚本.Instance.状态UI更新();
        // Starts at full energy and shows the normal-form set: skill icons 0–2 and energy icon 6.
        // These are the same icons that Update and 切换形态(false) put back later.
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        显示UI脚本.Instance.能量条图标更新(角色控制方, 技能图标[6]);
    }

    protected override void Update()
    {
        base.Update();

        #region 奥义

        // The window only counts down while time runs. During 时停 it holds, so a time stop does not
        // use up the 0.5 s.
        if (奥义可接计时 > 0 && !是否时停)
        {
            奥义可接计时 -= Time.deltaTime;

            if (奥义可接计时 <= 0)
            {
                // Clamping to 0 makes the outer > 0 test fail from the next frame on, so the icon
                // reset runs once. If the guard has already succeeded, the success icons are left
                // for the block below to restore.
                奥义可接计时 = 0;

                if (攻击状态 != "防御成功")
                {
                    显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
                }
            }
        }

        #endregion

        #region 防御成功

        // Example: a hit during 防御 turns 攻击状态 into 防御成功, and this block shows icons 3, 4 and 2 and
        // sets the latch. When the state leaves 防御成功, the next block restores 0, 1 and 2 and
        // clears the latch.
        if (!图标是否改变)
        {
            if (是否防御成功 && 攻击状态 == "防御成功")
            {
                显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[3], 技能图标[4], 技能图标[2]);

                图标是否改变 = true;
            }
        }

        if (图标是否改变)
        {
            if (攻击状态 != "防御成功")
            {
                显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);

                图标是否改变 = false;
            }
        }

        // Any hit state other than "无" strips the shield while it is up, whichever event raised
        // it.
        if (是否护盾)
        {
            if (受击状态 != "无")
            {
                护盾解除();
            }
        }

        #endregion
    }

    // 霸体
    protected override void 霸体更新()
    {
        // The checks run in order on the same frame, and later ones overwrite earlier ones.
        // Example: from level 0 with 一技能2段 playing and 是否霸体 false, the first list sets 1 and the
        // second list then sets 2. On the next frame the same happens again, so the level settles
        // at 2.
        base.霸体更新();

        #region 攻击霸体

        // 奥义 raises the level to 3. None of the later lists names 奥义, so 3 is kept for the whole
        // animation.
        if (霸体等级 < 3)
        {
            if (当前动画名 == "奥义")
            {
                霸体等级 = 3;
            }
        }

        if (霸体等级 != 1 && !是否霸体)
        {
            if (当前动画名 == "一技能1段" ||
                当前动画名 == "二技能1段" || 当前动画名 == "二技能2段" ||
                当前动画名 == "一技能2段" ||
                当前动画名 == "防御" ||
                当前动画名 == "防御成功")
            {
                霸体等级 = 1;
            }
        }

        if (霸体等级 != 2)
        {
            if (当前动画名 == "一技能2段" || 当前动画名 == "二技能2段" ||
                当前动画名 == "普攻防反")
            {
                霸体等级 = 2;
            }
        }

        // Basic-attack animations drop any raised level back to 0 unless 是否霸体 is set. This
        // includes a leftover 3 from 奥义.
        if (霸体等级 >= 1 && !是否霸体)
        {
            if (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" ||
                当前动画名 == "普攻3段" || 当前动画名 == "普攻4段" || 当前动画名 == "普攻5段" ||
                当前动画名 == "强化普攻1段" || 当前动画名 == "强化普攻2段" ||
                当前动画名 == "强化普攻3段" || 当前动画名 == "强化普攻4段")
            {
                霸体等级 = 0;
            }
        }

        #endregion
    }

    #endregion

    #region 动画事件

    /// <summary>
    /// Dispatches on 当前动画名 and the event id the animation sends. Ids such as 21/22 or 41/42 are
    /// separate events within one animation. Offsets are multiplied by 攻击方向.x, so boxes and dashes
    /// mirror with facing. Example: facing -1 at x = 5, the 普攻1段 box centre sits at 5 - 1.2 = 3.8.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "出场")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(29, 1f);
                    break;
            }
        }

        if (当前动画名 == "普攻1段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(0, 1, 1);
                    水平冲刺(0.6f, 20f, 20f);
                    break;

                case 2:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1.2f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(9f, 1.5f),
                        "普攻1段", this, new float[] { 0, 5 }, 0.1f,
                        120, 0, "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "触地", 0.6f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 12f, 6f, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击", 3, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "普攻2段")
        {
            switch (触发帧)
            {
                case 1:
                    水平冲刺(1.5f, 20f, 20f);
                    播放音效(2, 3, 1);
                    break;

                case 2:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(8.5f, 1.5f),
                        "普攻2段", this, new float[] { 0, 5 }, 0.1f,
                        140, 0, "普攻", "击飞", 5.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "触地", 0.6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 13f, 6f, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击", 3, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(8, 9, 1);
                    水平冲刺(2f, 20f, 15f);
                    break;

                case 2:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(9f, 1.5f),
                        "普攻3段", this, new float[] { 0, 6 }, 0.1f,
                        170, 0, "普攻", "击飞", 10f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 35f, 5f, "暂无", 0, 0, 0, 0.1f, 0.05f, "单次", 2, 2, "斩击", 4, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "普攻4段")
        {
            switch (触发帧)
            {
                case 1:
                    水平冲刺(2f, 20f, 15f);
                    播放音效(12, 13, 1);
                    // 普攻4段 calls 格挡 at the start of its dash, and 普攻5段 does the same with a
                    // shorter first argument.
                    格挡(1f, 3, 2f);
                    break;


                // Events 21 and 22 each drop a box that stays where it was spawned. The second
                // comes after a further dash and sits 4 units out instead of 2, and each passes a
                // 水平吸附 value scaled by facing.
                case 21:
                    生成攻击框(new Vector2(底座位置.position.x + (2f * 攻击方向.x), 底座位置.position.y),
                       "不跟随", new Vector2(11f, 2f),
                       "普攻", this, new float[] { 0, 5.5f }, 0.2f,
                       100, 0, "普攻", "浮空", 2f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 12f, "空中受击2", "击飞", 10f, "空中受击1", "", "水平击退",
                       0, 1, 10f, 5f, "水平吸附", 3f * 攻击方向.x, 0.1f, 15f, 0, 0, "单次", 1, 3, "打击", 5, "暂无", "暂无");
                    break;

                case 22:
                    水平冲刺(2f, 25f, 15f);
                    生成攻击框(new Vector2(底座位置.position.x + (4f * 攻击方向.x), 底座位置.position.y),
                       "不跟随", new Vector2(10f, 2f),
                       "普攻", this, new float[] { 0, 5.5f }, 0.2f,
                       60, 0, "普攻", "浮空", 2f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 12f, "空中受击2", "击飞", 10f, "空中受击1", "", "水平击退",
                       0, 1, 10f, 5f, "水平吸附", 1f * 攻击方向.x, 0.1f, 15f, 0, 0, "单次", 1, 3, "打击", 5, "暂无", "暂无");
                    break;

                case 3:
                    水平冲刺(1f, 25f, 15f);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                       "跟随底座", new Vector2(10f, 2f),
                       "普攻2段", this, new float[] { 0, 6 }, 0.1f,
                       150, 0, "普攻", "击飞", 7f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 9f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退",
                       0, 1, 10f, 10f, "暂无", 0, 0, 0, 0.05f, 0f, "单次", 2, 2, "斩击", 1, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "普攻5段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(8, 9, 1);
                    水平冲刺(2.5f, 20f, 15f);
                    格挡(0.5f, 3, 2f);
                    break;

                case 2:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(13f, 1.5f),
                        "普攻5段", this, new float[] { 0, 6 }, 0.1f,
                        260, 0, "普攻", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 35f, 8f, "暂无", 0, 0, 0, 0.2f, 0f, "单次", 2, 4, "打击", 4, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "普攻防反")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(16, 17, 1);
                    // Hides the character for 1 s and removes the guard shield before the
                    // reposition at event 2.
                    定时消失(1f);
                    护盾解除();
                    break;


                case 2:
                    // Puts the character behind the nearest enemy, facing opposite to that enemy's
                    // 攻击方向. Example: an enemy at x = 10 facing -1 makes this one face +1 and stand
                    // at 10 - 2 = 8. If no enemy is found, facing and position stay unchanged.
                    Character ctrl = 追踪最近敌方();
                    if (ctrl != null)
                    {
                        if (ctrl.攻击方向.x == -1)
                        {
                            攻击方向.x = 1;
                            角色位置.rotation = new Quaternion(0, 0, 0, 0);
                        }
                        else if (ctrl.攻击方向.x == 1)
                        {
                            攻击方向.x = -1;
                            角色位置.rotation = new Quaternion(0, 180, 0, 0);
                        }

                        底座位置.position = new Vector3(ctrl.底座位置.position.x - 2f * 攻击方向.x, ctrl.底座位置.position.y, 0);
                    }

                    // The time stop runs whether or not a target was found.
                    时停(0.1f);

                    break;

                case 3:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1.6f * 攻击方向.x), 底座控制.transform.position.y),
                     "跟随底座", new Vector2(10f, 1.5f),
                     "普攻2段", this, new float[] { 0, 5 }, 0.1f,
                     140, 0, "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                     0, 1, 13f, 6f, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
                    break;

                case 4:
                    播放音效(8, 9, 1);
                    水平冲刺(2f, 20f, 15f);
                    break;


                case 5:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1.4f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(10f, 1.5f),
                        "普攻3段", this, new float[] { 0, 6 }, 0.1f,
                        170, 0, "普攻", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 20f, 10f, "暂无", 0, 0, 0, 0.2f, 0f, "单次", 2, 2, "斩击", 3, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "强化普攻1段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(2, 3, 1);
                    break;

                case 2:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                      "不跟随", new Vector2(4f, 1.5f),
                      "普攻1段", this, new float[] { 0, 5 }, 0.1f,
                      20, 0, "普攻", "击飞", 3, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                      0, 1, 25f, 6f, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");

                    // The 强化 hits pair a short-range box with an effect spawned at the base, using
                    // prefab 0 and a name that tells the effect apart ("普攻雷球1" or "普攻雷球2").
                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + (0 * 攻击方向.x), 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻雷球1", this, 角色归属, "暂无", 0);
                    break;
            }
        }
        else if (当前动画名 == "强化普攻2段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(2, 3, 1);
                    // Clears the mark at the start of 强化普攻2段, so 强化普攻3段 event 3 cannot jump to a
                    // target left over from an earlier chain.
                    雷球标记目标 = null;
                    break;

                case 2:
                    水平冲刺(0.5f, -10f, 20f);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                      "不跟随", new Vector2(4f, 1.5f),
                      "普攻2段", this, new float[] { 0, 5 }, 0.1f,
                      20, 0, "普攻", "击飞", 3, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                      0, 1, 25f, 6f, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");

                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + (0 * 攻击方向.x), 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻雷球1", this, 角色归属, "暂无", 0);
                    break;

                case 3:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                      "不跟随", new Vector2(4f, 1.5f),
                      "普攻2段", this, new float[] { 0, 5 }, 0.1f,
                      20, 0, "普攻", "击飞", 3, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                      0, 1, 25f, 6f, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");

                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + (0 * 攻击方向.x), 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻雷球2", this, 角色归属, "暂无", 0);
                    break;


                case 4:
                    水平冲刺(1.5f, -20f, 20f);
                    break;
            }
        }
        else if (当前动画名 == "强化普攻3段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(2, 3, 1);
                    break;

                case 2:
                    定时消失(0.5f);
                    break;

                case 3:
                    // With a marked target, places the character 1 unit short of it on the facing
                    // side, for example at 9 when the target is at 10 and facing is +1. Without
                    // one it dashes forward instead.
                    if(雷球标记目标 != null)
                    {
                        底座位置.position = new Vector3(雷球标记目标.底座位置.position.x - (1f * 攻击方向.x), 雷球标记目标.底座位置.position.y, 0);
                    }
                    else
                    {
                        水平冲刺(5f, 25f, 20f);
                    }

                    break;

                case 41:
                    水平冲刺(2f, 20f, 20f);
                    起跳(3f, 25f, 20f);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                     "跟随底座", new Vector2(6f, 1.5f),
                     "普攻3段", this, new float[] { 0, 6 }, 0.1f,
                     120, 0, "普攻", "浮空", 5, "空中受击1", "击飞", 7f, "空中受击1", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                     0, 1, 20f, 6f, "暂无", 0, 0, 0, 0.1f, 0f, "暂无", 1, 1, "斩击", 4, "暂无", "暂无");
                    break;

                case 42:
                    水平冲刺(1.5f, 20f, 20f);
                    起跳(2f, 15f, 20f);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                        "跟随底座", new Vector2(7f, 1.5f),
                        "普攻3段", this, new float[] { 0, 9 }, 0.1f,
                        160, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                        0, 1, 5f, 10f, "暂无", 0, 0, 0, 0.2f, 0f, "暂无", 1, 1, "斩击", 4, "暂无", "暂无");
                    break;

                case 5:
                    水平冲刺(2f, 15f, 20f);
                    起跳(6f, -20f, 30f);
                    break;
            }
        }
        else if (当前动画名 == "强化普攻4段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(2, 3, 1);
                    break;

                case 2:
                    水平冲刺(1f, 20f, 20f);
                    起跳(1f, 15f, 20f);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (1f * 攻击方向.x), 底座控制.transform.position.y),
                     "跟随底座", new Vector2(9f, 1.5f),
                     "普攻4段", this, new float[] { 浮空高度 - 5, 浮空高度 + 5 }, 0.1f,
                     200, 0, "普攻", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                     0, 1, 35f, 5f, "暂无", 0, 0, 0, 0.25f, 0.1f, "暂无", 1, 1, "斩击", 3, "暂无", "暂无");
                    break;

                case 3:
                    水平冲刺(5f, -25f, 20f);
                    起跳(8f, -20f, 30f);
                    break;
            }
        }
        else if (当前动画名 == "防御")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(7, 8, 1);
                    护盾(0.99f);

                    // 当前奥义点数 is read after 使用奥义 has already spent one point. Example: with 3
                    // points, 2 remain, so the 0.5 s window opens; with 2 points, 1 remains, so no
                    // window opens and 奥义 cannot follow.
                    if (当前奥义点数 >= 2)
                    {
                        奥义可接计时 = 0.5f;

                        // Icon 5 fills both skill slots while the window is open. Update puts
                        // icons 0–2 back when it closes.
                        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[5], 技能图标[5], 技能图标[2]);
                    }

                    break;


                case 2:
                    // End of the guard: removes the shield and clears the success flag. 防御成功 does
                    // the same at its own event 2.
                    护盾解除();
                    播放音效(12, 1f);
                    是否防御成功 = false;
                    break;
            }
        }
        else if (当前动画名 == "防御成功")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(9, 1f);
                    // Lets 使用一技能 and 使用二技能 start from the 防御成功 state. There, their 是否防御成功 test
                    // picks the 2段 variants.
                    一技能可接 = true;
                    二技能可接 = true;
                    break;

                case 2:
                    护盾解除();
                    播放音效(12, 1f);
                    是否防御成功 = false;
                    break;
            }
        }

        if (当前动画名 == "一技能1段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(16, 17, 1);
                    切换形态(true);
                    // Sets the repeat count for this stage; event 3 below uses it up.
                    二技能循环次数 = 3;
                    break;

                case 21:
                    播放音效(16, 17, 1);
                    生成攻击框(new Vector2(底座控制.transform.position.x + (9f * 攻击方向.x), 底座控制.transform.position.y),
                      "跟随底座", new Vector2(20f, 2.5f),
                      "一技能", this, new float[] { 0, 7 }, 0.1f,
                      110, 1, "一技能", "浮空", 2.5f, "空中受击2", "僵直", 1f, "地面受击2", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                      2, 1, 1f, 15f, "水平吸附", 2.5f * 攻击方向.x, 0.1f, 10, 0, 0, "单次", 1, 1, "属性", 2, "暂无", "暂无");
                    // Opens the 奥义可接 condition that 使用奥义 accepts in place of an idle state.
                    奥义可接 = true;
                    break;

                case 22:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (9f * 攻击方向.x), 底座控制.transform.position.y),
                     "跟随底座", new Vector2(20f, 2.5f),
                     "一技能", this, new float[] { 0, 7 }, 0.1f,
                     110, 1, "一技能", "浮空", 2.5f, "空中受击2", "僵直", 1f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                     2, 1, 1f, 15f, "水平吸附", 2.5f * 攻击方向.x, 0.1f, 10, 0, 0, "单次", 1, 1, "属性", 2, "暂无", "暂无");
                    break;

                case 3:
                    // With 3 set at event 1, this branch re-enters the stage with argument 10
                    // three times (at counts 3, 2 and 1). At count 0 it does nothing, and the
                    // animation goes on to the final hit at event 4.
                    if (二技能循环次数 > 0)
                    {
                        二技能循环次数 -= 1;
                        攻击转阶段("一技能1段", "一技能1段", 10, false);
                    }

                    break;

                case 4:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (9f * 攻击方向.x), 底座控制.transform.position.y),
                     "跟随底座", new Vector2(21f, 2.5f),
                     "一技能", this, new float[] { 0, 7 }, 0.1f,
                     200, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                     2, 1, 15f, 8f, "暂无", 6.5f * 攻击方向.x, 0.1f, 10, 0.15f, 0, "单次", 2, 1, "属性", 2, "闪白", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "一技能2段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(16, 17, 1);
                    切换形态(true);
                    二技能循环次数 = 2;
                    // Starts the counter variant with a 0.3 s time stop. Event 3 adds another one
                    // after the reposition.
                    时停(0.3f);
                    break;

                case 2:
                    定时消失(1f);
                    护盾解除();
                    break;

                case 3:
                    // Puts the character just past the nearest enemy, facing away from it.
                    // Example: an enemy at x = 10 facing -1 makes this one face +1 and stand at
                    // 11. The grab box at event 41 is then centred 3 units behind, at 8, where the
                    // enemy is.
                    Character ctrl = 追踪最近敌方();
                    if (ctrl != null)
                    {
                        if (ctrl.攻击方向.x == -1)
                        {
                            攻击方向.x = 1;
                            角色位置.rotation = new Quaternion(0, 0, 0, 0);
                        }
                        else if (ctrl.攻击方向.x == 1)
                        {
                            攻击方向.x = -1;
                            角色位置.rotation = new Quaternion(0, 180, 0, 0);
                        }

                        底座位置.position = new Vector3(ctrl.底座位置.position.x + (1f * 攻击方向.x), ctrl.底座位置.position.y, 0);
                    }

                    时停(0.3f);

                    break;


                case 5:
                    if (二技能循环次数 > 0)
                    {
                        二技能循环次数 -= 1;
                        攻击转阶段("一技能2段", "一技能2段", 27, false);
                    }

                    break;

                case 41:
                    // The last argument, "有马一技能抓取命中", is the key that 抓取回调 matches on, so both
                    // strings must stay identical.
                    生成抓取框(new Vector2(底座位置.position.x - (3f * 攻击方向.x), 底座位置.position.y),"不跟随", new Vector2(11f, 2.5f),
                       "一技能抓取", this, new float[] { 0, 7 }, 0.2f,
                       120, 2, "一技能", true, "有马一技能抓取", "固定抓取", 1.2f, "抓取受击2", 2, "有马一技能抓取",
                       攻击方向.x * 0f, "暂无", 2, -1, 2f, 10, 0, 0, "单次", 2, 0, "属性", 2, "闪白", "暂无", "有马一技能抓取命中");
                    break;

                case 42:
                    // Both follow-up boxes sit 4 units behind the facing direction, matching the
                    // reposition above.
                    生成攻击框(new Vector2(底座控制.transform.position.x - (4 * 攻击方向.x), 底座控制.transform.position.y),
                         "跟随底座", new Vector2(14f, 2.5f),
                         "一技能", this, new float[] { 0, 7 }, 0.1f,
                         100, 1, "一技能", "浮空", 2.5f, "空中受击2", "僵直", 1f, "地面受击2", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退",
                         2, -1, 1f, 5f, "水平吸附", 1 * 攻击方向.x, 0.1f, 10, 0.05f, 0, "单次", 1, 1, "属性", 2, "暂无", "暂无");
                    break;

                case 43:
                    生成攻击框(new Vector2(底座控制.transform.position.x - (4 * 攻击方向.x), 底座控制.transform.position.y),
                         "跟随底座", new Vector2(15f, 2.5f),
                         "一技能", this, new float[] { 0, 7 }, 0.1f,
                         200, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "有马一技能抓取", "水平击退",
                         2, -1, 25f, 5f, "暂无", 6.5f * 攻击方向.x, 0, 0, 0.15f, 0, "定格", 1, 1, "属性", 2, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "二技能1段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(20, 21, 1);
                    // Both 二技能 stages switch back to the normal form, which also restores energy
                    // icon 6.
                    切换形态(false);
                    break;

                case 2:
                    // The cast to int truncates. Full up input (y = 1) raises the effect by 2
                    // units and passes 1, while a partial 0.7 raises it by 1.4 but passes 0.
                    int v = (int)底座控制.输入方向.y;
                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + (4 * 攻击方向.x), 底座位置.position.y + (2f * 底座控制.输入方向.y)), new Vector2(1f, 1f),
                    (int)攻击方向.x, "二技能刺1", this, 角色归属, "暂无",v);
                    break;
            }
        }
        else if (当前动画名 == "二技能2段")
        {
            switch (触发帧)
            {
                case 1:
                    播放音效(22, 23, 1);
                    时停(0.4f);
                    切换形态(false);
                    护盾解除();
                    break;

                case 2:
                    // Spawns this effect on the nearest enemy's base, or skips it if no enemy is
                    // found.
                    Character ctrl = 追踪最近敌方();
                    if (ctrl != null)
                    {
                        生成攻击特效(技能预制体[0], new Vector2(ctrl.底座位置.position.x, ctrl.底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能刺3", this, 角色归属, "暂无", 0);
                    }

                    break;

                case 3:
                    定时消失(0.6f);
                    break;

                case 4:
                    // Puts the character directly on the nearest enemy's x with opposite facing,
                    // then holds it in the air with 滞空 whether or not a target was found.
                    Character ctrl1 = 追踪最近敌方();
                    if (ctrl1 != null)
                    {
                        if (ctrl1.攻击方向.x == -1)
                        {
                            攻击方向.x = 1;
                            角色位置.rotation = new Quaternion(0, 0, 0, 0);
                        }
                        else if (ctrl1.攻击方向.x == 1)
                        {
                            攻击方向.x = -1;
                            角色位置.rotation = new Quaternion(0, 180, 0, 0);
                        }

                        底座位置.position = new Vector3(ctrl1.底座位置.position.x + (0f * 攻击方向.x), ctrl1.底座位置.position.y, 0);
                    }

                    滞空(5f);

                    break;


                case 41:
                    时停(0.2f);
                    起跳(6f, -30f, 20f);
                    break;


                case 51:
                    // Landing, the crater effect, the grab box keyed "有马二技能抓取命中" and the screen
                    // shake all come from the same event.
                    落地();
                    生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (攻击方向.x * 0.6f), 底座位置.position.y), new Vector2(1.2f, 1.2f),
                        (int)攻击方向.x, "砸地坑", "不跟随", this, "底特效层");
                    生成抓取框(new Vector2(底座位置.position.x + (0 * 攻击方向.x), 底座位置.position.y),
                       "不跟随", new Vector2(6f, 2f),
                       "二技能抓取", this, new float[] { 0, 6 }, 0.2f,
                       200, 2, "二技能", true, "有马二技能抓取", "固定抓取", 0f, "空中受击1", 1.5f, "有马二技能抓取",
                       攻击方向.x * 0f, "暂无", 2, -1, 2f, 10, 0, 0, "单次", 2, 0, "打击", 1, "闪白", "暂无", "有马二技能抓取命中");

                    战斗通用事件.Instance.屏幕抖动("", 1);
                    break;


                case 52:
                    生成攻击框(new Vector2(底座控制.transform.position.x + (0 * 攻击方向.x), 底座控制.transform.position.y),
                            "跟随底座", new Vector2(7f, 2.5f),
                            "二技能抓取", this, new float[] { 0, 4 }, 0.1f,
                            350, 2, "二技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "有马二技能抓取", "水平击退",
                            2, 1, 20f, 8f, "暂无", 0, 0, 0, 0.2f, 0, "定格", 1, 1, "打击", 4, "暂无", "暂无");
                    break;
            }
        }
        else if (当前动画名 == "奥义")
        {
            switch (触发帧)
            {
                case 1:
                    // Starts a 0.6 s time stop and a camera close-up 4 units above the character,
                    // and removes any guard shield left from 防御.
                    时停(0.6f);
                    播放音效(24, 1f);
                    护盾解除();
                    战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + (0 * 攻击方向.x), 角色位置.position.y + 4f), 20f, 0.6f, 0.9f, 10f);
                    // Must reset before the grab at event 3, because 抓取回调 sets it during the dash.
                    是否奥义抓取命中 = false;
                    break;

                case 2:
                    水平冲刺(2f, -30f, 25f);

                    break;

                case 3:
                    水平冲刺(18f, 40f, 10f);
                    RadialBlur 模糊 = Camera.main.GetComponent<RadialBlur>();
                    模糊.径向模糊(3f, 0.5f);
                    // A long forward dash with radial blur, plus a grab box that follows the base.
                    // Its callback key "有马奥义抓取命中" is what marks the hit.
                    生成抓取框(new Vector2(底座位置.position.x + (2 * 攻击方向.x), 底座位置.position.y),
                         "跟随底座", new Vector2(10f, 4f),
                         "奥义", this, new float[] { 0, 7 }, 0.4f,
                         400, 2, "奥义", true, "有马奥义抓取", "固定抓取", 0f, "地面受击2", 4f, "有马奥义抓取",
                         攻击方向.x * 0f, "水平击退", 2, 1, 1f, 15, 0, 0, "两次", 2, 0, "打击", 5, "闪白", "暂无", "有马奥义抓取命中");
                    break;

                case 4:
                    // On a hit, relies on 抓取回调 having stored the grabbed character in 雷球标记目标. It
                    // then hides for 5.5 s, stops the animation and spawns the 奥义1段 effect on that
                    // target.
                    if (是否奥义抓取命中)
                    {
                        定时消失(5.5f);
                        动画停止();
                        生成攻击特效(技能预制体[0], new Vector2(雷球标记目标.底座位置.position.x + (0 * 攻击方向.x), 雷球标记目标.底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义1段", this, 角色归属, "暂无", 0);
                    }
                    else
                    {
                        // On a miss, re-enters 奥义 with argument 30 instead of playing the hit
                        // sequence.
                        攻击转阶段("奥义", "奥义", 30);
                    }

                    break;

                case 5:
                    // Returns the camera from the close-ups started at event 1 and in 抓取回调.
                    战斗通用事件.Instance.镜头恢复();
                    break;
            }
        }
    }

    #endregion

    #region 技能

    // 普攻

    public override void 使用普攻()
    {
        // Ignored while in a hit state. From idle, or from each hit with 普攻可接 set, it moves one
        // stage down the chain. 普攻可接 is cleared before each move so one press advances only one
        // stage. From a successful guard, the press starts 普攻防反 instead.
        if (受击状态 == "无")
        {
            if (攻击状态 == "无")
            {
                // 攻击转阶段
                普攻可接 = false;
                if(是否鸣神形态)
                {
                    // Both forms pass 普攻1段 as the first argument, and the stage comparisons below
                    // check 攻击状态 against these plain names. The form only changes the second
                    // argument, which is the name A动画事件 branches on.
                    攻击转阶段("普攻1段", "强化普攻1段", 0);
                }
                else
                {
                    攻击转阶段("普攻1段", "普攻1段", 0);
                }
            }
            else if(是否防御成功 && 攻击状态 == "防御成功")
            {
                // 攻击转阶段
                攻击转阶段("普攻防反", "普攻防反", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                // 攻击转阶段
                普攻可接 = false;
                if (是否鸣神形态)
                {
                    攻击转阶段("普攻2段", "强化普攻2段", 0);
                }
                else
                {
                    攻击转阶段("普攻2段", "普攻2段", 0);
                }

            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                // 攻击转阶段
                普攻可接 = false;
                if (是否鸣神形态)
                {
                    攻击转阶段("普攻3段", "强化普攻3段", 0);
                }
                else
                {
                    攻击转阶段("普攻3段", "普攻3段", 0);
                }
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                // 攻击转阶段
                普攻可接 = false;
                if (是否鸣神形态)
                {
                    攻击转阶段("普攻4段", "强化普攻4段", 0);
                }
                else
                {
                    攻击转阶段("普攻4段", "普攻4段", 0);
                }
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                // The fifth hit has no 强化 variant and is entered the same way in both forms.
                攻击转阶段("普攻5段", "普攻5段", 0, false);
            }
            else if (攻击状态 == "一技能1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("一技能滑普攻", "一技能滑普攻", 0);
                // Writes the cooldown directly to 12 s when a skill's first stage is cut into its
                // slide attack.
                一技能冷却计时 = 12f;
            }
            else if (攻击状态 == "二技能1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("二技能滑普攻", "二技能滑普攻", 0);
                二技能冷却计时 = 12f;
            }
        }
    }

    /// <summary>
    /// Checks the normal path first: idle or 一技能可接, not in a hit state, and cooldown ready. A
    /// successful guard picks 一技能2段; anything else picks 一技能1段. If the normal path does not start,
    /// it falls through to the 奥义 check.
    /// </summary>
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0)
                {
                    if (是否防御成功 && 攻击状态 == "防御成功")
                    {
                        技能冷却("一技能", 10f);
                        // 攻击转阶段
                        攻击转阶段("一技能2段", "一技能2段", 0);
                        是否防御成功 = false;
                    }
                    else
                    {
                        技能冷却("一技能", 10f);
                        // 攻击转阶段
                        攻击转阶段("一技能1段", "一技能1段", 0);
                    }
                    // Returning here keeps a press that started a skill from also reaching the 奥义
                    // branch.
                    return;
                }
            }
        }

        if (当前奥义点数 >= 2)
        {
            if (攻击状态 == "防御")
            {
                // The 奥义 route needs all of these: 攻击状态 "防御", at least 2 points, time not stopped,
                // the window still open, and this skill off cooldown. Being in a hit state does
                // not block it.
                if (!是否时停 && 奥义可接计时 > 0f && 一技能冷却计时 <= 0f)
                {
                    奥义点变动(-2);
                    // Cutting the window to 0.05 lets Update restore the icons right after 奥义
                    // starts, and keeps the same window from being used a second time.
                    奥义可接计时 = 0.05f;
                    霸体等级 = 3;
                    攻击转阶段("奥义", "奥义", 0);
                    落地();
                    显示UI脚本.Instance.状态UI更新();
                    技能冷却("一技能", 10f);
                    // Entering 奥义 from this skill sets the form flag. The same route from 使用二技能
                    // clears it.
                    切换形态(true);
                    是否防御成功 = false;
                }
            }
        }

    }

    /// <summary>
    /// Mirrors 使用一技能, with 二技能 stages, 二技能可接, 二技能冷却计时 and the form left cleared.
    /// </summary>
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0)
                {
                    if (是否防御成功 && 攻击状态 == "防御成功")
                    {
                        技能冷却("二技能", 10f);
                        // 攻击转阶段
                        攻击转阶段("二技能2段", "二技能2段", 0);
                        是否防御成功 = false;
                    }
                    else
                    {
                        技能冷却("二技能", 10f);
                        // 攻击转阶段
                        攻击转阶段("二技能1段", "二技能1段", 0);
                    }
                    return;
                }
            }
        }

        if (当前奥义点数 >= 2)
        {
            if (攻击状态 == "防御")
            {
                if (!是否时停 && 奥义可接计时 > 0f && 二技能冷却计时 <= 0f)
                {
                    奥义点变动(-2);
                    奥义可接计时 = 0.05f;
                    霸体等级 = 3;
                    攻击转阶段("奥义", "奥义", 0);
                    落地();
                    显示UI脚本.Instance.状态UI更新();
                    技能冷却("二技能", 10f);
                    切换形态(false);
                    是否防御成功 = false;
                }
            }
        }
    }

    /// <summary>
    /// Adds nothing to the base behaviour; the same is true of 使用通灵 and 使用替身.
    /// </summary>
    public override void 使用秘卷()
    {
        base.使用秘卷();

    }

    public override void 使用通灵()
    {
        base.使用通灵();

    }

    /// <summary>
    /// Spends one point and puts the skill on a 5 s cooldown to enter 防御. It accepts idle, 秘卷通灵可接
    /// or 奥义可接, but not a hit state or a time stop. 防御 event 1 then decides whether the 奥义 window
    /// opens.
    /// </summary>
    public override void 使用奥义()
    {
        if (当前奥义点数 >= 1 && 奥义冷却计时 <= 0 && 受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接 || 奥义可接)
            {
                if (!是否时停)
                {
                    技能冷却("奥义", 5f);
                    // 攻击转阶段
                    攻击转阶段("防御", "防御", 0);

                    落地();
                    奥义点变动(-1);
                }
            }
        }
    }

    public override void 使用替身()
    {
        base.使用替身();

    }

    #endregion

    #region 事件

    /// <summary>
    /// Counts as a successful guard only in 防御 with the shield up and no success yet. That switches
    /// the stage to 防御成功 once per guard.
    /// </summary>
    public override void 受击事件()
    {
        if (攻击状态 == "防御")
        {
            if (是否护盾)
            {
                if(!是否防御成功)
                {
                    是否防御成功 = true;
                    攻击转阶段("防御成功", "防御成功", 0);
                }
            }
        }
    }

    /// <summary>
    /// The parameter has the same name as the field, so the field is written through this. Either
    /// branch updates the energy-bar icon: 7 for true, 6 for false.
    /// </summary>
    private void 切换形态(bool 是否鸣神形态)
    {
        if(是否鸣神形态)
        {
            this.是否鸣神形态 = true;
            显示UI脚本.Instance.能量条图标更新(角色控制方, 技能图标[7]);
        }
        else
        {
            this.是否鸣神形态 = false;
            显示UI脚本.Instance.能量条图标更新(角色控制方, 技能图标[6]);
        }
    }

    #endregion

    /// <summary>
    /// Ignores every hit callback; only grab callbacks trigger reactions here.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
    }

    /// <summary>
    /// Matches the last-argument keys of the three grab boxes. A key that matches nothing does
    /// nothing.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "有马奥义抓取命中")
        {
            是否奥义抓取命中 = true;
            // Stores the grabbed character so 奥义 event 4 can spawn its effect on it. This is the
            // only place this class gives 雷球标记目标 a non-null value.
            雷球标记目标 = 命中目标;
            战斗通用事件.Instance.镜头特写(new Vector2(命中目标.底座位置.position.x + (0 * 攻击方向.x), 命中目标.底座位置.position.y + 4f), 20f, 1f, 0.95f, 10f);
        }
        else if (回调效果 == "有马一技能抓取命中")
        {
            // The close-up centres 3 units behind the character, where the 一技能2段 grab box sits,
            // and adds a 1.8 s radial blur.
            战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x - (3f * 攻击方向.x), 角色位置.position.y + 4f), 20f, 1.8f, 0.8f, 10f);
            RadialBlur 模糊 = Camera.main.GetComponent<RadialBlur>();
            模糊.径向模糊(3f, 1.8f);
        }
        else if (回调效果 == "有马二技能抓取命中")
        {
            战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + (0 * 攻击方向.x), 角色位置.position.y + 4f), 20f, 1f, 0.75f, 10f);
            RadialBlur 模糊 = Camera.main.GetComponent<RadialBlur>();
            // The 二技能 grab gets a close-up on the character and a 0.3 s 反色 effect instead of blur.
            模糊.反色(0.3f);
        }
    }
}

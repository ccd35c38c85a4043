/*
 * Drives one fighter by overriding Character hooks. Animation events call A动画事件 with a frame
 * number, and it branches on the current animation name and that number to play sounds, spawn
 * hitboxes, grab boxes, effects and clones, and move or reposition the character. The input
 * handlers 使用普攻, 使用一技能 and 使用二技能 choose the next stage through 攻击转阶段 from 攻击状态, the 可接 flags and
 * the chain timers, which Update turns into the yellow-bar values. A hit callback stores a marked
 * enemy with a 4-second timer that Update counts down, mirrors into 当前能量 and clears at expiry.
 * While an enemy is marked, the teleport frames place the character behind it.
 */
using UnityEngine;


public class 死二 : Character
{
    // 特殊变量
    public float 飞雷神标记计时;
    /// <summary>
    /// Only read here, in 使用普攻: while above zero, a normal attack from idle starts 强化普攻 instead of
    /// 普攻1段. Nothing in this class sets it.
    /// </summary>
    public float 神威抓取计时;
    /// <summary>
    /// Only written here: it is zeroed when 使用普攻 consumes the 虚化 form.
    /// </summary>
    public float 二技能虚化计时;

    /// <summary>
    /// Set by 命中回调 for "普攻标记" and cleared by Update when 飞雷神标记计时 reaches zero. While it is
    /// non-null, the teleport frames of 普攻3段 and the three 一技能 stages move the character to this
    /// target instead of calling 水平瞬移.
    /// </summary>
    public Character 普攻标记敌方;

    /// <summary>
    /// Reset on frame 1 of 二技能1段, set by 抓取回调 when the frame-2 grab box reports a hit, and checked
    /// on frame 3. The grab must register before frame 3's event fires, or the no-grab branch runs.
    /// </summary>
    private bool 二技能抓取命中;

    /// <summary>
    /// Cleared on frame 1 of 一技能结印 and assigned on frame 2. 使用一技能 dereferences it when 组合技
    /// interrupts 结印1段, so that input path needs frame 2 to have run first.
    /// </summary>
    private GameObject 当前分身;
    /// <summary>
    /// Cleared on frame 1 of 组合技 and assigned on frame 2. It is read later by 使用二技能 and by frame 3
    /// of 二技能换位, which moves the character to the clone's position.
    /// </summary>
    private GameObject 组合技分身;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        // Pushes this character's three skill icons to the UI after base setup, so 技能图标 needs
        // entries 0 to 2.
        显示UI脚本.Instance.技能图标更新(角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]); 
    }

    protected override void Update()
    {
        base.Update();

        // The 3段 window takes priority because it can only be open after the 2段 window was
        // consumed. Both windows are armed at 3 seconds, so dividing by 3 gives a 0 to 1 bar: for
        // example, 1.5 s left gives 0.5.
        if (一技能3段可接计时 > 0)
        {
            一技能黄条值 = 一技能3段可接计时 / 3f;
        }
        else if (一技能2段可接计时 > 0)
        {
            一技能黄条值 = 一技能2段可接计时 / 3f;
        }
        else
        {
            一技能黄条值 = 0;
        }

        // This bar divides by 2, so a 1-second timer shows 0.5. The timer is not armed in this
        // class.
        if (二技能2段可接计时 > 0)
        {
            二技能黄条值 = 二技能2段可接计时 / 2f;
        }
        else
        {
            二技能黄条值 = 0;
        }

        // 飞雷神计时
        if (飞雷神标记计时 > 0 && !是否时停)
        {
            飞雷神标记计时 -= Time.deltaTime;
            // Maps the 4-second mark onto a 0 to 100 energy value: 2 s left gives 2×100/4 = 50.
            // The clamp catches the last frame, where the subtraction can drop the timer below
            // zero.
            当前能量 = Mathf.Clamp(飞雷神标记计时 * 100 / 4, 0f, 100f);
            显示UI脚本.Instance.状态UI更新();
            // At expiry, energy is forced to exactly 0, the UI is refreshed and the mark target is
            // dropped, so the teleport frames fall back to 水平瞬移.
            if (飞雷神标记计时 <= 0)
            {
                当前能量 = 0;
                显示UI脚本.Instance.状态UI更新();
                普攻标记敌方 = null;    // 飞雷神计时完成，解除标记
            }
        }
    }

    protected override void 霸体更新()
    {
        base.霸体更新();
        // Reads the name of the first clip on Animator layer 0. This local hides the inherited
        // 当前动画名 that A动画事件 uses.
        string 当前动画名 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        // 奥义 raises the level to at least 3, leaving any higher value alone.
        if (霸体等级 < 3 && 当前动画名 == "奥义")
        {
            霸体等级 = 3;
        }
        // Skill clips force the level to exactly 1 unless 是否霸体 is set. This can lower a higher
        // value from base.霸体更新 as well as raise a lower one.
        if (霸体等级 != 1 && 是否霸体 == false)
        {
            if (当前动画名 == "一技能1段" || 当前动画名 == "二技能1段" || 当前动画名 == "一技能2段" || 当前动画名 == "一技能3段" || 当前动画名 == "组合技" || 当前动画名 == "一技能结印")
            {
                霸体等级 = 1;
            }
        }
        // Normal-attack clips drop the level from 1 or more to 0 under the same 是否霸体 guard.
        if (霸体等级 >= 1 && 是否霸体 == false)
        {
            if (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" || 当前动画名 == "普攻3段" || 当前动画名 == "普攻4段" || 当前动画名 == "普攻5段" || 当前动画名 == "强化普攻")
            {
                霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Animation-authored events pass 触发帧 as an identifier, not an ordered index. Values such as
    /// 11, 12, 71 and 72 run in whatever order the clip fires them, so the order of these branches
    /// carries no meaning. A name and frame pair with no branch does nothing.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                播放音效(29);
            }
        }
        else if (当前动画名 == "普攻1段") // 起手左下右上劈2下
        {
            if (触发帧 == 1)
            {
                水平冲刺(1f, 25f, 15f); // 左右两刀距离较远所以速度很快
                播放音效(0, 1, 2, 3);
            }
            else if (触发帧 == 2)
            {
                // 攻击方向.x is ±1, so multiplying an offset by it mirrors the hitbox to the facing
                // side. Here the box sits 1 unit ahead.
                生成攻击框(new Vector2(底座控制.transform.position.x + 1 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(7.5f, 1.5f), "普攻1段", this, new float[] { 0, 5f }, 0.15f, 140, 0, "普攻", "击飞", 5f, "空中受击1",
                    "僵直", 0.5f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作",
                    "", "水平击退", 0, 1, 18, 5, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "斩击", 3, "暂无", "暂无", null);
            }
        }
        else if (当前动画名 == "普攻2段") //接普攻及角色换位
        {
            if (触发帧 == 1)
            {
                水平冲刺(1.2f, 20f, 20f);
                播放音效(4, 5, 6, 7);
            }
            else if (触发帧 == 2)
            {
                // The kunai effect spawns 3 units ahead, with facing passed as an int.
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "普攻苦无", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 0)
            {
                播放音效(8, 9, 10, 11);
            }
            else if (触发帧 == 1)   // 瞬移 计算和前方敌人的距离
            {
                // The flash is spawned at the starting spot before the move on this frame, and
                // again at the new spot on frame 3.
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                定时消失(0.35f);    // 定时销毁
                水平瞬移(8);
            }
            else if (触发帧 == 2)
            {
                // Copies the marked enemy's facing, then places the character 3 units behind it.
                // Example: an enemy at x = 10 facing +1 puts the character at x = 7 facing +1. If
                // the enemy's facing is neither ±1, the character's facing is kept, but it still
                // moves to the enemy's x minus 3 times its own facing.
                if (普攻标记敌方 != null)
                {
                    if (普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0f, 0, 0f, 0f);
                    }
                    else if (普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    底座位置.position = new Vector3(普攻标记敌方.底座位置.position.x - 3 * 攻击方向.x, 普攻标记敌方.底座位置.position.y, 0);
                }
            }
            else if (触发帧 == 3)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                水平冲刺(4f, 20f, 12f);
            }
            else if (触发帧 == 4)
            {
                // The minus sign places this 12-wide box 1 unit behind the facing side.
                生成攻击框(new Vector2(底座控制.transform.position.x - 1 * 攻击方向.x, 底座位置.position.y),
                    "跟随底座", new Vector2(12f, 1.5f), "普攻3段", this, new float[] { 0, 5.5f }, 0.18f, 170, 0, "普攻", "击飞", 7f, "空中受击1",
                    "击飞", 10f, "空中受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作",
                    "", "水平击退", 0, 1, 40, 5, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 1, "斩击", 3, "暂无", "暂无", null);
            }
        }
        else if (当前动画名 == "普攻4段") //这三段有普攻的标记效果
        {
            if (触发帧 == 1)
            {
                水平冲刺(1.5f, 20f, 20f);
                播放音效(12, 13, 14);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0.6f * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(10f, 1.5f), "普攻2段", this, new float[] { 0, 6f }, 0.1f, 140, 0, "普攻", "击飞", 4f, "空中受击1",
                    "击飞", 9f, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作",
                    "", "水平击退", 0, 1, 23, 7, "暂无", 0, 0, 0, 0.1f, 0, "单次", 1, 1, "斩击", 3, "暂无", "暂无", null);
            }
            else if (触发帧 == 3)
            {
                水平冲刺(1.8f, 25f, 20f);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(13f, 1.5f), "普攻2段", this, new float[] { 0, 6 }, 0.1f, 160, 0, "普攻", "击飞", 5.5f, "空中受击1",
                    "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作",
                    "", "水平击退", 0, 1, 20, 5, "暂无", 0, 0, 0, 0.1f, 0, "单次", 1, 1, "斩击", 3, "暂无", "暂无", null);
            }
        }
        else if (当前动画名 == "普攻5段") // 前方丢分身继续普攻，注意丢分身有可能会防止贴脸到地图外导致原地结束动作
        {
            if (触发帧 == 2)
            {
                播放音效(15, 16);

                // Within 2 units of the edge being faced, the clone goes 6 units behind with the
                // same facing. Example: with the left edge at -20, x = -19 and facing -1, the
                // clone lands at -13. Otherwise it goes 12 units ahead and turns back toward the
                // character.
                if (底座位置.position.x < 战斗通用事件.Instance.地图x轴边缘[0] + 2 && 攻击方向.x == -1)
                {
                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x - 6 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                        (int)攻击方向.x, "普攻分身", this, 角色归属, "暂无", 0);
                }// 左侧丢分身碰到地图边缘的话，就还是丢自己的位置
                else if (底座位置.position.x > 战斗通用事件.Instance.地图x轴边缘[1] - 2 && 攻击方向.x == 1)
                {
                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x - 6 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                        (int)攻击方向.x, "普攻分身", this, 角色归属, "暂无", 0);
                }// 右侧丢分身碰到地图边缘的话，就还是丢自己的位置
                else
                {
                    // Negating 攻击方向.x makes this clone face the character.
                    生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 12 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                        (int)(-1 * 攻击方向.x), "普攻分身", this, 角色归属, "暂无", 0);
                }
            }
        }
        else if (当前动画名 == "普攻6段") // 强化普攻的特殊动画，升空，释放技能，最后超强挥刀
        {
            // Frames 1, 11, 12, 2, 3 and 4 are listed out of order. Frame 1 runs the flash,
            // 水平瞬移(10), 滞空 and 自身翻转 together, before the later effects and the 15-wide hitbox.
            if (触发帧 == 1)
            {
                定时消失(0.25f);
                播放音效(15, 16);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                   (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                水平瞬移(10f);
                滞空(4f);
                自身翻转();
            }
            else if (触发帧 == 11)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y + 4), new Vector2(1, 1),
                            (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 12)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 11 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "水滩", "不跟随", this, "底特效层");
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Unlike the earlier boxes, this one uses "不跟随" and is centred 7 units ahead.
                生成攻击框(new Vector2(底座控制.transform.position.x + 7 * 攻击方向.x, 底座控制.transform.position.y),
                    "不跟随", new Vector2(15f, 2f), "普攻", this, new float[] { 0, 7f }, 0.2f, 200, 0, "普攻", "击飞", 15f, "空中受击1",
                    "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 10f, "空中受击1",
                    "", "水平击退", 0, -1, 5, 10, "暂无", 0, 0.1f, 15, 0.2f, 0, "单次", 2, 0, "属性", 3, "暂无", "暂无", null);
            }
            else if (触发帧 == 3)
            {
                水平冲刺(3f, -20f, 20f);
                起跳(6f, -25f, 20f);
            }
            else if (触发帧 == 4)
            {
                落地();
            }
        }
        else if (当前动画名 == "一技能结印") // 释放分身取消硬直
        {
            // Clearing 当前分身 first keeps a clone from an earlier cast from being reused if frame 2
            // spawns nothing.
            if (触发帧 == 1)
            {
                落地();
                当前分身 = null;
            }
            else if (触发帧 == 2) // 获取分身的脚本 控制分身动画
            {
                // Every stage plays the same "一技能结印" animation. 攻击状态, set by 使用一技能, is the only
                // thing that chooses which clone stage spawns 1 unit ahead.
                if (攻击状态 == "一技能结印1段")
                {
                    当前分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "一技能1段", this, 角色归属, "暂无", 0);
                }
                else if (攻击状态 == "一技能结印2段")
                {
                    当前分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "一技能2段", this, 角色归属, "暂无", 0);
                }
                else if (攻击状态 == "一技能结印3段")
                {
                    当前分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "一技能3段", this, 角色归属, "暂无", 0);
                }
            }
        }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)    //释放瞬移忍术画面
            {
                播放音效(23);
                定时消失(0.25f);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                   (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 11)  //自动追踪敌人,按照敌人面向
            {
                // If an enemy is marked, the character snaps behind it as in 普攻3段. If not, it
                // falls back to 水平瞬移(6); stages 2 and 3 use 7.
                if (普攻标记敌方 != null)
                {
                    if (普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0f, 0, 0f, 0f);
                    }
                    else if (普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    底座位置.position = new Vector3(普攻标记敌方.底座位置.position.x - 3 * 攻击方向.x, 普攻标记敌方.底座位置.position.y, 0);
                }
                else
                {
                    水平瞬移(6f);
                }
            }
            else if (触发帧 == 2)    //忍法特效
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                   (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                水平冲刺(7, 45, 25);
            }
            else if (触发帧 == 3)
            {
                // The 21-wide box is centred 4 units behind the facing side. Stages 2 and 3 use
                // 22-wide boxes.
                生成攻击框(new Vector2(底座控制.transform.position.x - 4 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(21, 2), "一技能", this, new float[] { 0, 6f }, 0.2f, 300, 1, "一技能", "击飞",
                    8, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.4f, "地面受击1", "暂无", 0, "受击动作",
                    "", "水平击退", 1, 1, 20, 6f, "暂无", 0, 0, 0, 0.2f, 0, "单次", 2, 1, "斩击", 3, "闪白", "暂无", null);
            }
        }
        else if (当前动画名 == "一技能2段")
        {
            if (触发帧 == 1)    //释放瞬移忍术画面
            {
                定时消失(0.3f);
                播放音效(24, 25);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 11)  //追踪敌人
            {
                if (普攻标记敌方 != null)
                {
                    if (普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0f, 0, 0f, 0f);
                    }
                    else if (普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    底座位置.position = new Vector3(普攻标记敌方.底座位置.position.x - 3 * 攻击方向.x, 普攻标记敌方.底座位置.position.y, 0);
                }
                else
                {
                    水平瞬移(7f);
                }
            }
            else if (触发帧 == 2)    //忍法特效
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                水平冲刺(6, 45, 25);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x - 4 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(22, 2), "一技能", this, new float[] { 0, 6f }, 0.25f, 300, 1, "一技能", "击飞",
                    9, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作",
                    "", "水平击退", 1, 1, 25, 6f, "暂无", 0, 0, 0, 0.2f, 0, "单次", 2, 1, "斩击", 3, "闪白", "暂无", null);
            }
        }
        else if (当前动画名 == "一技能3段")
        {
            if (触发帧 == 1)    //释放瞬移忍术画面
            {
                定时消失(0.3f);
                播放音效(26, 27);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 11)  //追踪敌人
            {
                if (普攻标记敌方 != null)
                {
                    if (普攻标记敌方.攻击方向.x == 1)
                    {
                        攻击方向.x = 1;
                        角色位置.rotation = new Quaternion(0f, 0, 0f, 0f);
                    }
                    else if (普攻标记敌方.攻击方向.x == -1)
                    {
                        攻击方向.x = -1;
                        角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    底座位置.position = new Vector3(普攻标记敌方.底座位置.position.x - 3 * 攻击方向.x, 普攻标记敌方.底座位置.position.y, 0);
                }
                else
                {
                    水平瞬移(7f);
                }
            }
            else if (触发帧 == 2)    //忍法特效
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                水平冲刺(6, 45, 25);
            }
            else if (触发帧 == 3)
            {
                // Unlike stages 1 and 2, stage 3 uses "浮空" with 3 as its first reaction, and adds
                // a sword-wave effect on frame 4.
                生成攻击框(new Vector2(底座控制.transform.position.x - 4 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(22, 2), "一技能", this, new float[] { 0, 6f }, 0.25f, 300, 1, "一技能", "浮空",
                    3f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作",
                    "", "水平击退", 1, 1, 20, 6f, "暂无", 0, 0, 0, 0.2f, 0, "单次", 2, 1, "斩击", 3, "闪白", "暂无", null);
            }
            else if (触发帧 == 4) // 平砍技能特效
            {
                // Prefab index 2 is used only here; it spawns 6 units behind the facing side.
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 6 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                    (int)攻击方向.x, "剑气特效", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 1)
            {
                落地();
                // Clearing the flag at the start keeps a grab from an earlier cast from counting
                // for this one.
                二技能抓取命中 = false;

                播放音效(17, 18, 19, 20);
            }
            else if (触发帧 == 2) // 押入抓取框
            {
                水平冲刺(13, 65, 15f);
                定时无敌(0.2f);

                // The last argument matches the string 抓取回调 checks, which is how a hit reaches
                // 二技能抓取命中.
                生成抓取框(new Vector2(底座控制.transform.position.x + 0 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 6f }, 0.35f, 300, 2, "二技能",
                    true, "死二二技能抓取", "跟随抓取", 0.5f, "抓取受击2", 2f, "死二二技能抓取", 攻击方向.x * 3.5f, "暂无",
                    2, 1, 10, 20, 0, 0, "单次", 2, 0, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 3) // 无抓取结束动作
            {
                // With no grab registered, this calls 攻击转阶段 for "二技能1段" with the extra arguments
                // 66 and false. Frames 4 onward apply only if the animation keeps running.
                if (二技能抓取命中 == false)
                {
                    攻击转阶段("二技能1段", "二技能1段", 66, false);
                }
            }
            else if (触发帧 == 4) // 有抓取转阶段
            {
                播放音效(21);
                // This follow-up grab box passes "暂无" as its callback, so it never touches
                // 二技能抓取命中.
                生成抓取框(new Vector2(底座控制.transform.position.x + 2 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(8, 2.5f), "二技能", this, new float[] { 0, 5f }, 0.15f, 50, 2, "二技能",
                    false, "死二二技能抓取", "固定抓取", 0f, "地面受击2", 1.5f, "死二二技能抓取", 攻击方向.x * 4f, "暂无",
                    2, 1, 10, 20, 0, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无", "暂无");
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 6 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                   (int)攻击方向.x, "二技能地面水", this, 角色归属, "暂无", 0);
            }
            else if (触发帧 == 5) // 冲刺结束后起跳
            {
                水平冲刺(2, 20, 25);
                起跳(4f, 25f, 20);
            }
            else if (触发帧 == 6) // 拔刀攻击
            {
                起跳(1.5f, -25, 20);
            }
            else if (触发帧 == 71)
            {
                // Frames 71 and 72 fire two hitboxes 2 units ahead. The second is larger, uses
                // "定格" and passes "死二二技能抓取" where the others pass an empty string.
                生成攻击框(new Vector2(底座控制.transform.position.x + 2 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(8, 2), "二技能", this, new float[] { 0, 5f }, 0.15f, 100, 1, "二技能",
                    "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 14f, "空中受击1",
                    "", "水平击退", 2, 1, 5f, 16, "暂无", 0, 0, 0, 0, 0, "单次", 2, 3, "属性", 3, "暂无", "暂无", null);
            }
            else if (触发帧 == 72)
            {
                生成攻击框(new Vector2(底座控制.transform.position.x + 2 * 攻击方向.x, 底座控制.transform.position.y),
                    "跟随底座", new Vector2(9, 2), "二技能", this, new float[] { 0, 7f }, 0.15f, 150, 1, "二技能",
                    "击飞", 13f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1",
                    "死二二技能抓取", "水平击退", 2, 1, 10f, 16, "暂无", 0, 0, 0, 0.25f, 0, "定格", 1, 3, "属性", 3, "暂无", "暂无", null);
            }
            else if (触发帧 == 8) // 往反方向撤退
            {
                水平冲刺(2, -20, 15);
                落地();
            }
        }
        else if (当前动画名 == "组合技")
        {
            if (触发帧 == 1)
            {
                组合技分身 = null;

                播放音效(10, 11);
            }
            else if (触发帧 == 2)
            {                
                // The spawned clone is kept so 二技能换位 can swap to it later.
                组合技分身 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 1 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "组合技", this, 角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "二技能换位")
        {
            if (触发帧 == 1)
            {
                播放音效(22);
            }
            else if (触发帧 == 2)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
                定时消失(0.35f);    // 定时销毁
            }
            else if (触发帧 == 3)
            {
                // Only x and y are copied from the clone, and z is forced to 0. The clone is then
                // told to change stage with 特效转阶段("", 0).
                底座位置.position = new Vector3(组合技分身.transform.position.x, 组合技分身.transform.position.y, 0);   // 换位
                
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");

                组合技分身.GetComponentInChildren<死二特效脚本>().特效转阶段("", 0);
            }
        }
        else if (当前动画名 == "奥义")
        {
            if (触发帧 == 1)
            {
                // Frame 1 starts 时停(0.8) and a camera close-up; frame 5 restores the camera. 消失 on
                // frame 3 pairs with 消失解除 on frame 6.
                时停(0.8f);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0 * 攻击方向.x, 角色位置.position.y + 3), 20f, 2f, 0.9f, 20);
                播放音效(28);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[3], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "奥义特效", this, 角色归属, "暂无", 0);
            }
            else if (触发帧 == 3)
            {
                消失();
                动画停止();
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神闪光", "不跟随", this, "顶特效层");
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.镜头恢复();
            }
            else if (触发帧 == 6)
            {
                消失解除();
            }
        }
    }

    /// <summary>
    /// All input is ignored unless 受击状态 is "无". The three idle branches cannot overlap: the first
    /// two need 特殊形态 "暂无", and the third needs "虚化".
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" && 神威抓取计时 <= 0 && 特殊形态 == "暂无")
            {
                普攻可接 = false;

                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "无" && 神威抓取计时 > 0 && 特殊形态 == "暂无")
            {
                普攻可接 = false;

                攻击转阶段("强化普攻", "强化普攻", 0);
            }
            else if (攻击状态 == "无" && 特殊形态 == "虚化")
            {
                // The 虚化 form is used up on this press. The form is reset, a 0.02-second 定时无敌 is
                // applied, the timer is zeroed and 二技能强化 starts.
                特殊形态 = "暂无";

                定时无敌(0.02f);
                攻击转阶段("二技能强化", "二技能强化", 0);
                二技能虚化计时 = 0f;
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

                攻击转阶段("普攻5段", "普攻5段", 0);
            }
            else if (攻击状态 == "普攻5段" && 组合技可接 && 底座控制.输入方向.y > 0)
            {
                组合技可接 = false;

                攻击转阶段("普攻6段", "普攻6段", 0);
            }
            else if (攻击状态 == "一技能结印1段" && 普攻可接)
            {
                普攻可接 = false;

                攻击转阶段("一技能1段", "一技能1段", 0);
            }
            else if (攻击状态 == "一技能结印2段" && 普攻可接)
            {
                普攻可接 = false;

                攻击转阶段("一技能2段", "一技能2段", 0);
            }
            else if (攻击状态 == "一技能结印3段" && 普攻可接)
            {
                普攻可接 = false;

                攻击转阶段("一技能3段", "一技能3段", 0);
            }
        }
    }

    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            // The first cast needs the cooldown finished and both chain windows closed. It calls
            // 技能冷却 with 12 and opens a 3-second window for stage 2.
            if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0 && 一技能2段可接计时 <= 0 && 一技能3段可接计时 <= 0)
            {
                攻击转阶段("一技能结印1段", "一技能结印", 0);
                技能冷却("一技能", 12f);
                一技能2段可接计时 = 3f;
            }
            else if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0)       // 2段
            {
                技能冷却("一技能", 14f);
                一技能2段可接计时 = 0f;
                一技能3段可接计时 = 3f;
                攻击转阶段("一技能结印2段", "一技能结印", 0);
            }
            else if ((攻击状态 == "无" || 一技能可接) && 一技能3段可接计时 > 0)
            {
                技能冷却("一技能", 13f);
                一技能3段可接计时 = 0f;
                攻击转阶段("一技能结印3段", "一技能结印", 0);
            }
            else if (攻击状态 == "一技能结印1段" && 组合技可接)    // 组合技打断结印
            {
                技能冷却("一技能", 13f);
                一技能2段可接计时 = 0f;
                当前分身.GetComponentInChildren<死二特效脚本>().分身是否长按 = true;
            }
            else if (攻击状态 == "二技能1段" && 组合技可接)
            {
                // From 二技能1段, the combo is allowed if 一技能 is ready or any chain window is open. It
                // then advances the chain with the same cooldowns and windows as the plain cast,
                // and also calls 技能冷却("二技能", 10).
                if (一技能冷却计时 <= 0 || 一技能3段可接计时 > 0 || 一技能2段可接计时 > 0)
                {
                    技能冷却("二技能", 10f);
                    if (一技能3段可接计时>0)
                    {
                        技能冷却("一技能", 13f);
                        一技能3段可接计时 = 0;
                    }
                    else if (一技能2段可接计时 > 0)
                    {
                        技能冷却("一技能", 14f);
                        一技能2段可接计时 = 0f;
                        一技能3段可接计时 = 3f;
                    }
                    else
                    {
                        技能冷却("一技能", 12f);
                        一技能2段可接计时 = 3f;
                    }
                    攻击转阶段("组合技", "组合技", 0);
                }
            }
        }
    }

    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            // Stage 1 needs the 二技能 cooldown finished and calls 技能冷却 with 10.
            if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0)
            {
                技能冷却("二技能", 10f);
                攻击转阶段("二技能1段", "二技能1段", 0);
            }
        }
        // This is a separate if, not an else, so it is still evaluated after the first block runs.
        // Because && short-circuits, 组合技分身 is only dereferenced once a 2段 window is open.
        if (受击状态 == "无")
        {
            if ((攻击状态 == "无" || 二技能可接) && 二技能2段可接计时 > 0 && 组合技分身.GetComponentInChildren<死二特效脚本>().分身可换位)
            {
                二技能2段可接计时 = 0f;
                攻击转阶段("二技能换位", "二技能换位", 0);
            }
        }       
    }

    /// <summary>
    /// These four overrides only call the base versions.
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

    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻标记")
        {
            // A new mark replaces any earlier target and resets the timer to the full 4 seconds,
            // so repeated marking hits refresh the mark.
            普攻标记敌方 = 命中目标;

            飞雷神标记计时 = 4f;
            显示UI脚本.Instance.字幕显示("飞雷神！", 2);

            // 生成标记特效并绑定在命中目标身上
            GameObject 标记特效 = 生成纯特效(技能预制体[4], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1),
                (int)攻击方向.x, "飞雷神标记", "不跟随", this, "顶特效层");
            // The effect is moved to 3.5 units above the target before being parented to the
            // target's transform, so it then follows the target.
            标记特效.transform.position = new Vector3(命中目标.角色位置.position.x, 命中目标.角色位置.position.y + 3.5f, 0);
            标记特效.transform.parent = 命中目标.角色位置.transform;
        }
    }

    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能抓取命中检测")
        {
            // Repeated callbacks from the same grab box leave the flag true; only frame 1 of 二技能1段
            // resets it.
            if (二技能抓取命中 == false)
            {
                二技能抓取命中 = true;
            }
        }
    }
}

/*
 * Dispatches scroll (秘卷) and summon (通灵) abilities by name for a character passed in by the
 * caller. Each matching branch sets that character's cooldown. It spawns attack or pure effects
 * loaded from Resources, at offsets scaled by the character's facing 攻击方向.x. Some branches also
 * play a sound or apply buffs. Timed buffs run as coroutines on this component: each adds a stat
 * delta, waits, then subtracts the same delta. Two small helper classes follow: an async delay
 * wrapper, and a class with public static integer fields and random-number helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity.VisualScripting;
using UnityEngine;

/// <summary>
/// Singleton component: Instance is the one live copy, and every buff coroutine is started on it,
/// so these timers run only while this object is active.
/// </summary>
public class 秘卷通灵功能 : MonoBehaviour
{
    public static 秘卷通灵功能 Instance { get; private set; }

    /// <summary>
    /// The first instance to wake claims Instance; any later copy removes its whole GameObject
    /// instead of replacing the existing one.
    /// </summary>
    void Awake()
    {
        // 如果已经有实例，则销毁当前实例
        if (Instance != null)
        {
            Destroy(gameObject);
            // Returning here keeps the duplicate from overwriting Instance before its destruction
            // takes effect at the end of the frame.
            return;
        }

        Instance = this;
    }

    // 通用播放接口
    public void 秘卷(string 秘卷名称, Character 绑定角色, string 角色名称)
    {
        // Names are matched exactly, one branch at a time; a name matching no branch does nothing,
        // not even setting a cooldown.
        if (秘卷名称 == "查克拉")
        {
            绑定角色.秘卷冷却计时 = 20f;
            // 查克拉 is the only scroll that grants ultimate points; the UI refresh right after makes
            // the new point count show at once.
            绑定角色.当前奥义点数 += 2;

            绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.底座位置.position.x, (绑定角色.底座位置.position.y) + 1.5f),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "查克拉", "不跟随", 绑定角色, "顶特效层");

            战斗通用事件.Instance.显示UI更新();
            播放音效(Resources.Load<AudioClip>("查克拉"), 1f);
        }
        else if (秘卷名称 == "禁用")
        {
            // 禁用 spawns nothing and only sets a 999 cooldown, far above the 14 to 30 used by the
            // real scrolls.
            绑定角色.秘卷冷却计时 = 999f;
        }
        else if (秘卷名称 == "雷电击")
        {
            绑定角色.秘卷冷却计时 = 15f;

            // The forward offset is multiplied by the facing x, so the same code works both ways:
            // base x 10 facing left (x = -1) spawns at 7, facing right at 13.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("雷电击"), new Vector2(绑定角色.底座位置.position.x + 3f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "雷电击", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "霸体")
        {
            绑定角色.秘卷冷却计时 = 30f;
            // 霸体 is applied with 3.5 as its argument before the visual is spawned; 生成霸体特效 then
            // decides whether a new visual is needed.
            绑定角色.霸体(3.5f);
            生成霸体特效(绑定角色);
            播放音效(Resources.Load<AudioClip>("霸体"), 1f);
        }
        else if (秘卷名称 == "散")
        {
            绑定角色.秘卷冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("散"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "散", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "水牢术")
        {
            绑定角色.秘卷冷却计时 = 23f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("水牢术"), new Vector2(绑定角色.底座位置.position.x + 4f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "水牢术", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (秘卷名称 == "怒")
        {
            绑定角色.秘卷冷却计时 = 26f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("怒"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "怒", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            // 怒 spawns its attack effect plus a following buff visual tagged 攻击增加, but changes no
            // stat in this code.
            绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, "底特效层", 6f);
        }
        else if (秘卷名称 == "子弹")
        {
            绑定角色.秘卷冷却计时 = 17f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("子弹"), new Vector2(绑定角色.底座位置.position.x + 1f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "子弹", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "时空间")
        {
            // 时空间 switches on the 时空间强化 flag. Without the flag, the character moves horizontally
            // with 12 on a 20 cooldown. With it, the flag is removed and a four-way move with (12,
            // 2) runs on a 25 cooldown.
            if (!绑定角色.特殊标志位表.Contains("时空间强化"))
            {
                绑定角色.秘卷冷却计时 = 20f;

                绑定角色.生成攻击特效(Resources.Load<GameObject>("时空间"), new Vector2(绑定角色.底座位置.position.x + 0f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "时空间", 绑定角色, 绑定角色.角色归属, "暂无", 0);

                // Each effect reads 底座位置 when it is spawned. The shrinking one comes before the
                // move and the growing one after, so a move that updates the base at once places
                // them at departure and arrival.
                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0f * 绑定角色.攻击方向.x, (绑定角色.底座位置.position.y) + 2f),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "时空间特效缩小", "不跟随", 绑定角色, "顶特效层");

                绑定角色.水平瞬移(12f);

                播放音效(Resources.Load<AudioClip>("时空间插镖位移"), 1f);

                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0f * 绑定角色.攻击方向.x, (绑定角色.底座位置.position.y) + 2f),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "时空间特效放大", "不跟随", 绑定角色, "顶特效层");
            }
            else
            {
                绑定角色.秘卷冷却计时 = 25f;
                // Removing the flag here means the enhanced move is used once per time the flag is
                // present; the next cast falls back to the plain branch.
                绑定角色.特殊标志位表.Remove("时空间强化");

                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0f * 绑定角色.攻击方向.x, (绑定角色.底座位置.position.y) + 2f),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "时空间特效缩小", "不跟随", 绑定角色, "顶特效层");

                绑定角色.四面瞬移(12f, 2f);

                播放音效(Resources.Load<AudioClip>("时空间不插镖位移"), 1f);

                绑定角色.生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(绑定角色.底座位置.position.x + 0f * 绑定角色.攻击方向.x, (绑定角色.底座位置.position.y) + 2f),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "时空间特效放大", "不跟随", 绑定角色, "顶特效层");
            }
        }
        else if (秘卷名称 == "复")
        {
            绑定角色.秘卷冷却计时 = 25f;

            绑定角色.生成纯特效(Resources.Load<GameObject>("复"), new Vector2(绑定角色.底座位置.position.x, (绑定角色.底座位置.position.y) + 1f),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "复", "跟随角色", 绑定角色, "顶特效层");

            // Both skill cooldowns drop by 5 and are clamped to [0.1, 99]: 12 becomes 7, 3 becomes
            // 0.1, and a timer already at 0 ends at 0.1.
            绑定角色.一技能冷却计时 = Mathf.Clamp(绑定角色.一技能冷却计时 - 5f, 0.1f, 99f);
            绑定角色.二技能冷却计时 = Mathf.Clamp(绑定角色.二技能冷却计时 - 5f, 0.1f, 99f);

            播放音效(Resources.Load<AudioClip>("查克拉"), 1f);
        }
        else if (秘卷名称 == "火炎阵")
        {
            绑定角色.秘卷冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("火炎阵"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "火炎阵", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "反")
        {
            绑定角色.秘卷冷却计时 = 22f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("反"), new Vector2(绑定角色.底座位置.position.x, (绑定角色.底座位置.position.y) + 2f),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "反", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (秘卷名称 == "风杀阵")
        {
            绑定角色.秘卷冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("风杀阵"), new Vector2(绑定角色.底座位置.position.x + 1f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "风杀阵", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "豪火矢")
        {
            绑定角色.秘卷冷却计时 = 20f;

            // With no vertical input, three arrows go in a straight line at 3, 8 and 13 units
            // ahead. The trailing integer 1, 2, 3 differs per arrow.
            if (绑定角色.底座控制.输入方向.y == 0)
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 3f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
               new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 1);

                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 8f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 2);

                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 13f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 3);
            }
            else
            {
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 3f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 1);

                // With vertical input y, the second and third arrows climb by 2y and 4y. Facing
                // right with y = 1, the three land at (+3, 0), (+6.5, +2), (+10, +4) from the
                // base.
                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 6.5f * 绑定角色.攻击方向.x,
                    绑定角色.底座位置.position.y + 2f * 绑定角色.底座控制.输入方向.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 2);

                绑定角色.生成攻击特效(Resources.Load<GameObject>("豪火矢"), new Vector2(绑定角色.底座位置.position.x + 10f * 绑定角色.攻击方向.x,
                    绑定角色.底座位置.position.y + 4f * 绑定角色.底座控制.输入方向.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "豪火矢", 绑定角色, 绑定角色.角色归属, "暂无", 3);
            }
        }
        else if (秘卷名称 == "朗枪")
        {
            绑定角色.秘卷冷却计时 = 28f;
            // The spawn point mixes facing and raw input: x = base + 7·facing + 3·input.x, y =
            // base + 2.5·input.y. Facing right with input (-1, 0), it lands 4 ahead; with (1, 0),
            // 10 ahead.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("朗枪"), new Vector2(绑定角色.底座位置.position.x + 7f * 绑定角色.攻击方向.x +
                3f * 绑定角色.底座控制.输入方向.x, 绑定角色.底座位置.position.y + 2.5f * 绑定角色.底座控制.输入方向.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "朗枪", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (秘卷名称 == "毒池")
        {
            绑定角色.秘卷冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("毒池"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "毒池", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "鬼灯笼")
        {
            绑定角色.秘卷冷却计时 = 14f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("鬼灯笼"), new Vector2(绑定角色.底座位置.position.x + 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "鬼灯笼", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "气旋")
        {
            绑定角色.秘卷冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("气旋"), new Vector2(绑定角色.底座位置.position.x + 4f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "气旋", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (秘卷名称 == "傀儡术")
        {
            绑定角色.秘卷冷却计时 = 18f;
            // The minus sign puts both 傀儡术 effects 2 units behind the character, one 1 unit above
            // the base and one 1 unit below.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("傀儡术"), new Vector2(绑定角色.底座位置.position.x - 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 1f),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "傀儡术", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            绑定角色.生成攻击特效(Resources.Load<GameObject>("傀儡术"), new Vector2(绑定角色.底座位置.position.x - 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y - 1f),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "傀儡术", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
    }

    public void 受击秘卷(string 秘卷名称, Character 绑定角色, string 角色名称)
    {

    }

    public void 通灵(string 通灵名称, Character 绑定角色, string 角色名称)
    {
        // The seal effect is spawned before the name is checked, so it appears for every call,
        // including 禁用 and names with no branch.
        绑定角色.生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(绑定角色.底座位置.position.x + 1f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
              new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "通灵印", "不跟随", 绑定角色, "底特效层");

        if (通灵名称 == "熊猫")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.霸体(3f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("熊猫"), new Vector2(绑定角色.底座位置.position.x + 4.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "熊猫", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            生成霸体特效(绑定角色);
        }
        else if (通灵名称 == "新春熊猫")
        {
            绑定角色.通灵冷却计时 = 30f;
            // 新春熊猫 reuses the 熊猫 prefab with its own name string. It gets a shorter 霸体 than 熊猫
            // (2.6 against 3) plus a crit-rate coroutine.
            绑定角色.霸体(2.6f);
            绑定角色.生成攻击特效(Resources.Load<GameObject>("熊猫"), new Vector2(绑定角色.底座位置.position.x + 4.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "新春熊猫", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            生成霸体特效(绑定角色);

            绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, "底特效层", 8f);

            // The crit coroutine adds 10 straight to 暴击率 for 10 seconds; the value is in
            // percentage points, not a ratio.
            StartCoroutine(通灵加暴击携程(10f, 10f, 绑定角色));
        }
        else if (通灵名称 == "禁用")
        {
            绑定角色.通灵冷却计时 = 999f;
        }
        else if (通灵名称 == "鲨鱼")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("鲨鱼"), new Vector2(绑定角色.底座位置.position.x + 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "鲨鱼", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, "底特效层", 10f);

            // 鲨鱼 adds 0.15 to 伤害加成 for 10 seconds, announced as 15%.
            StartCoroutine(通灵加攻击携程(0.15f, 10f, 绑定角色));
        }
        else if (通灵名称 == "西瓜")
        {
            绑定角色.通灵冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("西瓜"), new Vector2(绑定角色.底座位置.position.x + 3f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "西瓜", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (通灵名称 == "蛞蝓")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("蛞蝓"), new Vector2(绑定角色.底座位置.position.x + 5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "蛞蝓", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (通灵名称 == "蛤蟆仙人")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("蛤蟆仙人"), new Vector2(绑定角色.底座位置.position.x + 1f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "蛤蟆仙人", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
        else if (通灵名称 == "忍犬")
        {
            绑定角色.通灵冷却计时 = 25f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("忍犬"), new Vector2(绑定角色.底座位置.position.x + 2.5f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "忍犬", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (通灵名称 == "大象")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("大象"), new Vector2(绑定角色.底座位置.position.x - 4f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "大象", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);

            // 大象 is the only summon here placed behind the character (−4 × facing) that also
            // changes movement, through 移速增加 with 0.2 and 6.
            绑定角色.移速增加(0.2f, 6f);
        }
        else if (通灵名称 == "奶龙")
        {
            绑定角色.通灵冷却计时 = 22f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("奶龙"), new Vector2(绑定角色.底座位置.position.x + 4f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "奶龙砸地", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (通灵名称 == "贝壳")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("贝壳"), new Vector2(绑定角色.底座位置.position.x + 8f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "贝壳", 绑定角色, 绑定角色.角色归属, "暂无", 0);

            绑定角色.移速增加(0.3f, 4f);
        }
        else if (通灵名称 == "贝利亚")
        {
            绑定角色.通灵冷却计时 = 35f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("贝利亚"), new Vector2(绑定角色.底座位置.position.x + 4f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "贝利亚吸", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if(通灵名称 == "谱尼")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("谱尼"), new Vector2(绑定角色.底座位置.position.x - 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "谱尼", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (通灵名称 == "索伦森")
        {
            绑定角色.通灵冷却计时 = 30f;
            // 索伦森 loads the 谱尼 prefab, position and sound but passes its own name string to the
            // effect.
            绑定角色.生成攻击特效(Resources.Load<GameObject>("谱尼"), new Vector2(绑定角色.底座位置.position.x - 2f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "索伦森", 绑定角色, 绑定角色.角色归属, "暂无", 0);
            播放音效(Resources.Load<AudioClip>("秘卷通用"), 1f);
        }
        else if (通灵名称 == "花火")
        {
            绑定角色.通灵冷却计时 = 30f;
            绑定角色.生成攻击特效(Resources.Load<GameObject>("花火"), new Vector2(绑定角色.底座位置.position.x - 3f * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y),
                        new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "花火", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }

    }

    /// <summary>
    /// Shows the 霸体 visual unless one is already bound to this character. If no 霸体特效销毁脚本 exists,
    /// the lookup yields null, the member access throws, and the catch spawns the visual. If the
    /// found one belongs to another character, the visual is spawned too. If it belongs to this
    /// character, nothing is spawned. Only the first object the lookup returns is checked.
    /// </summary>
    public void 生成霸体特效(Character 绑定角色)
    {
        try
        {
            FindObjectOfType<霸体特效销毁脚本>();

            if (FindObjectOfType<霸体特效销毁脚本>().绑定特效.绑定角色 != 绑定角色)
            {
                绑定角色.生成纯特效(Resources.Load<GameObject>("霸体"), new Vector2(绑定角色.角色位置.position.x, 绑定角色.角色位置.position.y),
                    new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "霸体", "跟随角色", 绑定角色, "顶特效层");
            }
        }
        catch (System.Exception)
        {
            // Any exception in the check, not only a missing object, leads to spawning the visual
            // here.
            绑定角色.生成纯特效(Resources.Load<GameObject>("霸体"), new Vector2(绑定角色.角色位置.position.x, 绑定角色.角色位置.position.y),
                new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "霸体", "跟随角色", 绑定角色, "顶特效层");
        }
       
    }

    //技能特殊攻击加成函数
    public void 通灵加攻击(float 比例, float time, Character 绑定角色)
    {
        // The public wrappers exist so callers can start timed buffs without a coroutine host;
        // each run lives on this singleton.
        StartCoroutine(通灵加攻击携程(比例, time, 绑定角色));
    }

    public void 通灵减攻击(float 比例, float time, Character 命中目标)
    {
        StartCoroutine(通灵减攻击携程(比例, time, 命中目标));
    }

    public void 通灵加暴击(float 百分比, float time, Character 绑定角色)
    {
        StartCoroutine(通灵加暴击携程(百分比, time, 绑定角色));
    }

    public void 通灵加暴伤(float 比例, float time, Character 绑定角色)
    {
        StartCoroutine(通灵加暴伤携程(比例, time, 绑定角色));
    }

    /// <summary>
    /// Add, wait, subtract the same amount: overlapping buffs stack and each removes only its own
    /// share. Two 0.15 buffs give +0.3, then +0.15 after the first ends, then 0.
    /// </summary>
    protected System.Collections.IEnumerator 通灵加攻击携程(float 比例, float time, Character 绑定角色)
    {
        // The ratio is shown times 100, so 0.15 is announced as a 15 percent increase; the
        // subtitle stays for 2 while the buff lasts 比例's own time.
        显示UI脚本.Instance.字幕显示("攻击增加" + (比例 * 100f).ToString() + "%", 2f);
        绑定角色.伤害加成 += 比例;
        yield return new WaitForSeconds(time);
        绑定角色.伤害加成 -= 比例;
    }

    protected System.Collections.IEnumerator 通灵减攻击携程(float 比例, float time, Character 命中目标)
    {
        // The debuff visual uses the base's x but the character position's y, and receives time so
        // it is handed the same length as the stat change.
        命中目标.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(命中目标.底座位置.position.x, 命中目标.角色位置.position.y),
                    new Vector2(1f, 1f), (int)命中目标.攻击方向.x, "攻击减少", "跟随角色", 命中目标, "顶特效层", time);

        显示UI脚本.Instance.字幕显示("攻击削弱" + (比例 * 100f).ToString() + "%", 2f);
        // The debuff is the mirror of the buff: it subtracts first and adds back after the wait,
        // so overlapping debuffs also unwind one share at a time.
        命中目标.伤害加成 -= 比例;
        yield return new WaitForSeconds(time);
        命中目标.伤害加成 += 比例;
    }

    protected System.Collections.IEnumerator 通灵加暴击携程(float 百分比, float time, Character 绑定角色)
    {
        // Unlike the ratio-based buffs, 百分比 is shown and applied as-is: 10 is announced as 10% and
        // adds 10 to 暴击率.
        显示UI脚本.Instance.字幕显示("暴击率加" + 百分比.ToString() + "%", 2f);
        绑定角色.暴击率 += 百分比;
        yield return new WaitForSeconds(time);
        绑定角色.暴击率 -= 百分比;
    }

    protected System.Collections.IEnumerator 通灵加暴伤携程(float 比例, float time, Character 绑定角色)
    {
        显示UI脚本.Instance.字幕显示("暴击伤害加" + (比例 * 100f).ToString() + "%", 2f);
        // 暴击倍率 takes the raw ratio, with display times 100: 0.5 adds 0.5 and shows as 50%.
        绑定角色.暴击倍率 += 比例;
        yield return new WaitForSeconds(time);
        绑定角色.暴击倍率 -= 比例;
    }

    public void 播放音效(AudioClip 音频, float 音量 = 1f)
    {
        // Unity's object truthiness treats a null or destroyed clip as false. A Resources.Load
        // that finds nothing therefore plays no sound instead of throwing.
        if (音频)
        {
            音频管理脚本.Instance.播放音频(音频, 音量); // 播放音效
        }
    }
}

public class TimeDelayer
{
    /// <summary>
    /// Task.Delay counts wall-clock time, so this delay ignores Time.timeScale and keeps running
    /// while the game is paused. The float seconds are widened to double for TimeSpan.
    /// </summary>
    public async Task TimeDelay(float time)
    {
        await Task.Delay(TimeSpan.FromSeconds(time));
    }
}

public class MyTools
{
    /// <summary>
    /// These are static fields, not constants, so any code can reassign them at runtime.
    /// </summary>
    public static int 白绝序号 = 24;
    public static int 红绝序号 = 25;
    public static int 武士序号 = 26;
    public static int 小十尾序号 = 27;
    public static int 魔像序号 = 28;

    public static int 生成随机数(int i, int j)
    {
        // The integer overload of Random.Range excludes its maximum; adding 1 makes j inclusive,
        // so (1, 3) can return 1, 2 or 3.
        return UnityEngine.Random.Range(i, j + 1);
    }

    public static float 生成随机小数(float i, float j)
    {
        // The float overload of Random.Range includes both ends, so no adjustment is needed here.
        return UnityEngine.Random.Range(i, j);
    }

}

/*
 * Implements a counter and a super-counter for the character found as the first child of this
 * object's parent. When an enemy attack touches this trigger during "防反1", it shakes the camera
 * and switches the character's stage. If the attack carries a projectile effect, it takes that
 * attack over: it changes the owner of the attack and the effect to this character, switches its
 * collider off and holds it. 导雷2 later re-enables the held projectile and moves it behind the
 * nearest enemy, and 导雷1 releases the time stop. The super-counter spends a limited count of
 * counters and refreshes its window and invincibility while counters remain.
 */
using System.Collections;
using UnityEngine;

public class 百战水导雷 : MonoBehaviour
{
    public bool 防反;
    攻击特效脚本 防反特效;
    百战水 绑定角色;
    Attack 飞行物;
    void Start()
    {
        // This requires the character to sit at child index 0 of the same parent; any other
        // hierarchy finds no 百战水 here.
        绑定角色 = transform.parent.GetChild(0).GetComponent<百战水>();
    }
    public void 导雷1()
    {
        绑定角色.解除时停();
    }
    /// <summary>
    /// This relies on 飞行物 and 防反特效, which are set only by the projectile branch of the counter, so
    /// it must follow a successful projectile capture.
    /// </summary>
    public void 导雷2()
    {
        Character 追踪角色 = 绑定角色.追踪最近敌方();
        飞行物.GetComponent<BoxCollider2D>().enabled = true;
        // The effect base is moved 4 units opposite the target's facing. For a target with 攻击方向.x
        // = 1 at x = 10, the base lands at x = 6.
        防反特效.特效底座.transform.position = new Vector3(
    追踪角色.底座位置.position.x - 4 * 追踪角色.攻击方向.x,
    追踪角色.底座位置.position.y,
    0);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        #region 防反
        // If the animation is not "防反1", this block does nothing and control falls through to the
        // super-counter checks.
        if (防反 == true)
        {
            Attack a = other.GetComponent<Attack>();
            if (a)
            {
                if (a.绑定角色.角色归属 == 绑定角色.角色归属)
                {
                    return;
                }
                if ((绑定角色.当前动画名 == "防反1"))
                {
                    StartCoroutine(抖动协程());
                    // Clearing the flag makes each armed counter trigger at most once.
                    防反 = false;
                    if (!a.绑定特效)
                    {
                        绑定角色.攻击转阶段("防反3", "防反3", 0);
                        绑定角色.时停(1);
                        return;
                    }
                    if (a.绑定特效.是否飞行物 == true)
                    {
                        飞行物 = a;
                        绑定角色.攻击转阶段("防反2", "防反2", 0);
                        防反特效 = a.绑定特效;
                        a.归属 = 绑定角色.角色归属;
                        防反特效.归属 = 绑定角色.角色归属;
                        a.绑定角色 = 绑定角色;
                        防反特效.绑定角色 = 绑定角色;
                        // The collider stays off while the projectile is held, so it cannot hit
                        // anyone until 导雷2 turns it back on.
                        a.GetComponent<BoxCollider2D>().enabled = false;
                        绑定角色.时停a();
                        return;
                    }
                    绑定角色.攻击转阶段("防反3", "防反3", 0);
                    绑定角色.时停(1);
                    return;
                }
            }
        }
        #endregion
        #region 超级防反
        // All four conditions must hold. Setting the interval to 0.15 below closes this branch
        // while it stays nonzero, so overlapping triggers in quick succession cannot spend several
        // counters at once.
        if (绑定角色.超级无敌防反 > 0 && 绑定角色.霸体等级 != 3 && 绑定角色.防反次数 > 0 && 绑定角色.防反间隔 == 0)
        {
            Attack a = other.GetComponent<Attack>();
            if (a)
            {
                if (a.绑定角色.角色归属 == 绑定角色.角色归属)
                {
                    return;
                }
                绑定角色.攻击转阶段("二技能3", "二技能3段",0);
                绑定角色.防反次数--;
                // The count is checked after the decrement. Starting from 1, it drops to 0, and
                // the stage still switches, but no window, invincibility or box is granted.
                if (绑定角色.防反次数 != 0)
                {
                    绑定角色.超级无敌防反 = 0.75f;
                    绑定角色.定时无敌(0.75f);
                    绑定角色.防反间隔 = 0.15f;
                    绑定角色.二技能x1 = 0.2f;
                    绑定角色.生成攻击框(new Vector2(transform.position.x, transform.position.y), "跟随底座", new Vector2(5, 1.7f),
                    "",
                    绑定角色, new float[2] { 0, 8 }, 0.4f, 10, 0, "普攻", "击飞", 3, "空中受击1", "僵直", 0.3f, "地面受击2", "暂无", 0, "空中受击1", "", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "", 0, 0, "斩击", 3, "暂无", "飞雷神");
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// The waits use real time, so the shake still plays while the game is time-stopped. The
    /// offsets +0.7, −0.7, −0.4 and +0.4 add up to zero, which returns the camera to where it
    /// started.
    /// </summary>
    IEnumerator 抖动协程()
    {
        yield return new WaitForSecondsRealtime(0.0167f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.7f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.035f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.7f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.035f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.4f, Camera.main.transform.position.z);
        yield return new WaitForSecondsRealtime(0.03f);
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.4f, Camera.main.transform.position.z);
    }
}

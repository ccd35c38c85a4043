/*
 * Runs the perfect-counter window down each frame; 触发完美防反 acts only when 受击状态 is 无 and no 替身
 * invulnerability is left, closing the window, setting the flag, then granting invulnerability and
 * a time stop.
 */
using UnityEngine;

/// <summary>
/// 破面带土：二技能的完美防反窗口内被对方攻击框碰到时触发完美防反（由破面带土防反脚本检测）
/// </summary>
public class 破面带土 : Character
{
    public float 完美防反触发计时 = 0;
    public bool 二技能是否触发完美防反 = false;

    protected override void Update()
    {
        base.Update();
        //完美防反计时器
        if (完美防反触发计时 > 0)
        {
            完美防反触发计时 -= Time.deltaTime;
        }
    }

    public void 触发完美防反()
    {
        if (受击状态 == "无" && 替身无敌计时 <= 0)
        {
            完美防反触发计时 = 0;
            二技能是否触发完美防反 = true;
            定时无敌(0.5f);
            时停(0.3f);
        }
    }
}

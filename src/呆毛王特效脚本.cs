/*
 * Runs the scripted steps for one Unity effect, chosen by the name of the first clip playing on
 * animator layer 0 and by the event frame number passed to B动画事件. The clip names are compared in
 * turn, and a clip that matches none of them does nothing. At each frame a clip can move the
 * effect, set flags or spawn attack boxes through the base class. Two fields carry state between
 * frames. 循环次数 counts the passes that decide whether 特效转阶段 is called, and 是否命中 records the first
 * hit that 命中回调 reports during the 强化剑气 clip.
 */
using UnityEngine;

public class 呆毛王特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Set only by 命中回调, and cleared only at frame 1 of the 强化剑气 clip.
    /// </summary>
    public bool 是否命中;
    /// <summary>
    /// One counter is shared by the loop checks of both looping clips, and 命中回调 also resets it, so
    /// a value left by one clip carries into the next unless a branch resets it.
    /// </summary>
    public int 循环次数;

    // 执行指定事件帧
    // 第一个参数：传入特效当前帧数
    protected override void B动画事件(int 触发帧)
    {
        // 当前特效为普攻剑气特效1段
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻剑气")
        {
            // Frame numbers with no case here fall through the switch and do nothing.
            switch (触发帧)
            {
                case 1:

                    水平移动(16, 34);
                    是否飞行物 = true;
                    // The box starts at the base's current position, because 0 times 攻击方向 adds no
                    // x offset.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5, 1.8f), "普攻", 绑定角色, this, new float[] { 0, 7 }, 0.5f, 160, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 20, 0.15f, 0, "单次", 2, 1, "斩击", 3, "暂无", "暂无");
                    break;
                case 2:
                    循环次数 += 1;

                    // When the counter enters at 0, it becomes 1 here and fails this test, so the
                    // else branch sets it back to 0 and 特效转阶段 is not called.
                    if (循环次数 < 1)
                    {
                        特效转阶段("", 2);
                    }
                    else
                    {
                        循环次数 = 0;
                    }

                    break;
            }
        }

        // 当前特效为强化剑气
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "强化剑气")
        {
            switch (触发帧)
            {
                case 1:

                    水平移动(20, 30);
                    // Clearing the flag at the start of each play lets 命中回调 react again to the
                    // first hit of that play.
                    是否命中 = false;
                    是否飞行物 = true;
                    // This box and the one at frame 2 pass "命中检测", which is the string 命中回调 tests
                    // for; the frame 4 box passes "暂无".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 8.5f }, 0.4f, 100, 1, "普攻", "击飞", 5, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "水平吸附", 1.5f * 攻击方向, 0.1f, 20, 0.05f, 0, "单次", 1, 1, "斩击", 3, "暂无", "命中检测");

                    break;
                case 2:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 60, 1, "普攻", "浮空", 4, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "水平吸附", 1.5f * 攻击方向, 0.1f, 20, 0.05f, 0, "单次", 1, 1, "斩击", 3, "暂无", "命中检测");

                    break;
                case 3:
                    循环次数 += 1;

                    // Worked case starting from 0: the first pass makes the counter 1 and calls
                    // 特效转阶段("", 2), and the next pass makes it 2 and resets it to 0.
                    if (循环次数 < 2)
                    {
                        特效转阶段("", 2);
                    }
                    else
                    {
                        循环次数 = 0;
                    }

                    break;
                case 4:

                    // The extra forward move happens only after 命中回调 has set the flag during this
                    // play.
                    if (是否命中 == true)
                    {
                        水平移动(10, 30);
                    }

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 1, "普攻", "击飞", 11, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 20, 0.15f, 0, "单次", 2, 1, "斩击", 3, "暂无", "暂无");

                    break;
            }
        }

        // 当前特效为一技能 阶段1 风剑气scale
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能风")
        {
            switch (触发帧)
            {
                case 1:

                    水平移动(2, 10);
                    特效限位 = true;
                    是否飞行物 = true;

                    break;
                case 2:

                    // Both boxes on this frame are offset 2.5 times 攻击方向 ahead of the base, so
                    // they flip with the facing direction.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 4f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.1f, 0, 2, "一技能", "纯吸附", 4, "空中受击1", "纯吸附", 5, "空中受击1", "纯吸附", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 12, 0, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");

                    生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 3f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.1f, 180, 2, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.05f, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");

                    break;
                case 3:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11, 3f), "一技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 280, 2, "一技能", "击飞", 12, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.2f, 0, "单次", 2, 0, "打击", 4, "暂无", "暂无");

                    break;
            }
        }

        // 当前特效为一技能 阶段2 风剑气x2
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能双风")
        {
            switch (触发帧)
            {
                case 1:

                    水平移动(14, 33);
                    特效限位 = true;
                    是否飞行物 = true;

                    break;
                case 2:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 3f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.1f, 100, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 20, 0.05f, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");

                    break;
                case 3:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3f), "一技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 1, "一技能", "击飞", 11, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "打击", 4, "暂无", "暂无");

                    break;
            }
        }

        // 当前特效为二技能 阶段1 风剑气
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能剑气")
        {
            switch (触发帧)
            {
                case 1:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.1f, 150, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 15, 10, "中心吸附", 0 * 攻击方向, 0.1f, 20, 0.05f, 0, "单次", 1, 0, "打击", 1, "暂无", "暂无");

                    break;
                case 2:

                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 1, "二技能", "击飞", 11, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "打击", 4, "暂无", "暂无");

                    break;
            }
        }
    }

    /// <summary>
    /// Only the "命中检测" effect string triggers anything here, and any other string returns without
    /// changes.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "命中检测")
        {
            // The flag allows only the first hit after 强化剑气 frame 1 to move the effect and reset
            // the counter; every later hit is ignored.
            if (是否命中 == false)
            {
                是否命中 = true;

                水平移动(3, 15);
                // Resetting the counter makes the 强化剑气 frame 3 check count from zero again. For
                // example, a hit while 循环次数 is 1 lets the next pass reach 1 again and call 特效转阶段
                // one more time.
                循环次数 = 0;
            }
        }
    }


}

/*
 * Spawns attack and grab boxes at fixed animation frames of an effect, chosen by the name of the
 * clip now playing. B动画事件 receives a frame number, looks up the clip on layer 0 of 特效动画 and
 * matches that name against five clips. It then calls the inherited 生成攻击框 or 生成抓取框 with a fixed
 * argument set for that clip and frame. In the 奥义须佐特效 clip, camera calls are also made. 命中回调
 * receives the tags passed as the final argument of some of those boxes and forwards those hits to
 * the character that owns them.
 */
using UnityEngine;

public class 止水特效脚本 : 攻击特效脚本
{
    public 止水 绑定止水;

    /// <summary>
    /// Each branch reads GetCurrentAnimatorClipInfo(0)[0] again, and that array is empty when layer
    /// 0 has no clip, so indexing it throws. If the clip name or frame matches no branch, nothing
    /// happens.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能1段特效")
        {
            
            // Frames 1, 2 and 3 move the box forward by 0, 1 and 2 times 攻击方向. With 攻击方向 = -1 and
            // the base at x = 10, frame 3 places the box at x = 8, while frame 1 leaves it at 10.
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.20f, 80, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 7f, "空中受击1", "击飞", 7f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10f, "中心吸附", 0f * 攻击方向, 0.1f, 30, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.20f, 80, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 7f, "空中受击1", "击飞", 7f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10f, "中心吸附", 0f * 攻击方向, 0.1f, 30, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "暂无");
                
            }
            else if (触发帧 == 3)
            {
                // Unlike frames 1 and 2, this box is 3 tall instead of 3.5 and passes "暂无" where
                // they pass "中心吸附". Its following value is 1.5f * 攻击方向 instead of zero.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.20f, 100, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0f, "单次", 2, 2, "属性", 1, "暂无", "暂无");
            }
            
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能3段特效")
        {
            if (触发帧 == 1)
            {
                // This clip's boxes end with "二技能命中3", which is the tag 命中回调 matches to forward
                // the hit to the owner.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 10f }, 0.15f, 80, 1, "二技能", "浮空", 4.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 0f * 攻击方向, 0.1f, 20, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "二技能命中3");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24f, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 10f }, 0.20f, 100, 1, "二技能", "击飞", 8f, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.05f, 0f, "单次", 2, 2, "属性", 1, "暂无", "二技能命中3");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段特效1")
        {
            if (触发帧 == 1)
            {
                // 水平移动 runs before the box is spawned, so the base position used below is read
                // after that call. Any move the call makes at once is included in the box
                // position.
                水平移动(20, 50);
                // The box sits 2 units opposite 攻击方向 from the base. The final argument is
                // "二技能命中2", which 命中回调 handles in the same way as "二技能命中3".
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2f), "二技能", 绑定角色, this, new float[] { 0f, 7f }, 0.55f, 250, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 10f, "暂无", 0, 0.1f, 20, 0.15f, 0f, "单次", 2, 1, "打击", 5, "暂无", "二技能命中2");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段特效2")
        {
            if (触发帧 == 1)
            {
                水平移动(20, 50);
                // This repeats the 二技能2段特效1 setup with a narrower box, a taller second array value
                // and a larger number in the ninth argument.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 2f), "二技能", 绑定角色, this, new float[] { 0, 10f }, 0.55f, 300, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 10f, "暂无", 0, 0.1f, 20, 0.15f, 0f, "单次", 2, 1, "打击", 5, "暂无", "二技能命中2");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义须佐特效")
        {
            // Every frame is tested by equality, so the branch order below does not decide the
            // order of events. Only the frame numbers the animation sends do.
            if (触发帧 == 1)
            {
                // This camera call is undone by 镜头恢复 in the frame 4 branch. If frame 4 never
                // arrives, 镜头恢复 is not called here.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 20f),100f, 8f, 1.2f,100f);
            }
            else if(触发帧 == 2)
            {
                // Camera.main must exist and carry a RadialBlur component, or this call throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 2f);
                // This grab box starts 5 units opposite 攻击方向 from the base and is the widest box
                // here, at 35. It uses "不跟随", while the attack boxes in this clip use "不跟随底座".
                生成抓取框(new Vector2(特效底座.transform.position.x - 5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6), "奥义抓取", 绑定角色, this, new float[] { 0, 16f }, 0.20f, 100, 2, "奥义", true, "止水奥义抓取", "固定抓取", 14f, "抓取受击2", 4f, "止水奥义抓取", 攻击方向 * 3f, "暂无", 2, 1, 10, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5), "奥义", 绑定角色, this, new float[] { 10, 20f }, 0.10f, 80, 2, "奥义", "浮空", 14.5f, "抓取受击2", "击飞", 12f, "抓取受击2", "击飞", 12f, "抓取受击2", "击飞", 3f, "抓取受击2", "止水奥义抓取", "水平击退", 2, 1, 3f, 10f, "暂无", 0f, 0.1f, 10, 0.05f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 22)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 5), "奥义抓取", 绑定角色, this, new float[] { 10, 22f }, 0.20f, 50, 2, "奥义", true, "止水奥义抓取", "固定抓取", 18f, "抓取受击2", 3f, "止水奥义抓取", 攻击方向 * 3f, "暂无", 2, 1, 10, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 23)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 5), "奥义抓取", 绑定角色, this, new float[] { 10, 22f }, 0.20f, 100, 2, "奥义", true, "止水奥义抓取", "固定抓取", 20f, "空中受击1", 3f, "止水奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 10, 20f, 0f, 0f, "单次", 2, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // The blur is run again, with 2.5 as the second value this time instead of 2.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 2.5f);
                // This box is the only one here that passes "定格" in place of "单次".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5), "奥义", 绑定角色, this, new float[] { 15f, 25 }, 0.20f, 300, 1, "奥义", "浮空", 20f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "击飞", 6f, "空中受击1", "止水奥义抓取", "水平击退", 1, 1, 1f, 10f, "暂无", 0, 0.1f, 20, 0.2f, 0f, "定格", 1, 1, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 32)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5), "奥义", 绑定角色, this, new float[] { 10f, 20 }, 0.15f, 150, 1, "奥义", "浮空", 20f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1, 10f, "暂无", 0, 0.1f, 20, 0.05f, 0f, "单次", 1, 1, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 33)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5), "奥义", 绑定角色, this, new float[] { 10f, 20 }, 0.15f, 200, 1, "奥义", "击飞", 6F, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25, 10f, "暂无", 0, 0.1f, 20, 0.1f, 0f, "单次", 2, 1, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // This ends the animation stop on the owner and restores the camera that frame 1
                // moved.
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
        
    }

    /// <summary>
    /// Hits tagged "二技能命中3" or "二技能命中2" are passed to the owner's own 命中回调 with an empty tag, so
    /// that call matches neither tag. Any other tag does nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能命中3")
        {
            特效绑定角色.命中回调("", 特效绑定角色, 命中目标);
    
        }
        else if (回调效果 == "二技能命中2")
        {
            特效绑定角色.命中回调("", 特效绑定角色, 命中目标);
        }
    }
    
}

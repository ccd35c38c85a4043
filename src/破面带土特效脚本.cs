/*
 * Drives the attack effects for each animation clip of this effect object. 特效动画 calls B动画事件 with a
 * trigger frame number; the method reads the name of the clip now playing on layer 0, then
 * branches on the frame number. Each branch does one or more of these: spawns attack boxes through
 * 生成攻击框 placed relative to 特效底座, moves the effect with 水平移动, sets the inherited flags, or adds
 * screen shake, radial blur or an overlay effect. The field 一技能是否命中 links the two methods: frame 0
 * of "一技能火" clears it, and 命中回调 sets it the first time the frame-11 box reports "一技能命中".
 */
using UnityEngine;
public class 破面带土特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Once-per-cast latch for the "一技能火" hit follow-up. It stays true from the first "一技能命中"
    /// callback until frame 0 of the next "一技能火" clears it.
    /// </summary>
    public bool 一技能是否命中;
    protected override void B动画事件(int 触发帧)
    {
        // GetCurrentAnimatorClipInfo returns an empty array when no clip is playing on layer 0, so
        // indexing [0] would throw. Each else-if below queries the clip name again.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻手里剑")
        {
            if (触发帧 == 1)
            {
                // Frames 1, 2 and 3 each spawn one box. The box centre is offset along x by a
                // distance multiplied by 攻击方向, here 2.5, then 5 and 5.3.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 9f }, 0.2f, 60, 0, "普攻", "击飞", 2f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 10, "暂无", 3.5f * 攻击方向, 0.10f, 20, 0, 0, "单次",1,0,"斩击",1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16.6f, 1.6f), "普攻", 绑定角色, this, new float[2] { 0f, 9f }, 0.20f, 80, 0, "普攻", "击飞", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.05f, 0, "暂无",1,0,"斩击",1, "暂无", "暂无");
                // Only frame 2 of this clip shakes the screen, and it does so right after that
                // frame's box is spawned.
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 5.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14.4f, 1.7f), "普攻", 绑定角色, this, new float[2] { 0f, 7f }, 0.20f, 100, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, -1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.1f, 0, "单次",1,1,"斩击",1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火")
        {
            if (触发帧 == 0)
            {
                // Starts the projectile moving at the start of the clip, before frame 1 spawns any
                // box.
                水平移动(14, 30);
                特效限位 = true;
                是否飞行物 = true;
                // Clearing the latch here lets 命中回调 react once again during this cast. If this
                // clip did not reach frame 0, a hit from an earlier cast would keep the follow-up
                // move blocked.
                一技能是否命中 = false;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8.5f, 2.8f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 2f * 攻击方向, 0.1f, 20, 0f, 0, "单次",1,0,"属性",1, "暂无", "暂无");
            }
            else if (触发帧 == 11)
            {
                // This is the only box in the file whose last argument is "一技能命中", the exact
                // string that 命中回调 compares. The else-if chain tests frame 11 between frames 1 and
                // 2, but each frame value matches only one branch, so that order has no effect.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.8f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 15, 0f, 0, "单次",1,0,"属性",1, "暂无", "一技能命中");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 120, 1, "一技能", "浮空", 4.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 15, 0f, 0, "单次",1,0,"属性",1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(6f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 8.5f }, 0.2f, 150, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次",2,0,"属性",1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能强化火")
        {
            if (触发帧 == 0)
            {
                // This enhanced variant does not clear 一技能是否命中, and all of its boxes pass "暂无" as
                // the last argument, so it never triggers the follow-up in 命中回调.
                水平移动(16, 22);
                特效限位 = true;
                是否飞行物 = true;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 4.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 120, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 2.5f * 攻击方向, 0.1f, 15, 0f, 0, "单次",1,0,"属性",1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 4.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.1f, 130, 1, "一技能", "浮空", 4.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 2f * 攻击方向, 0.1f, 15, 0f, 0, "单次",1,0,"属性",1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 3.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8.5f }, 0.2f, 180, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 2.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次",2,0,"属性",1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻起爆符")
        {
            if (触发帧 == 1)
            {
                // Here the shake comes before the box is spawned, while in the "普攻手里剑" clip the
                // shake comes after.
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.6f), "一技能", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 150, 0, "普攻", "击飞", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "白面具二技能抓取", "水平击退", 0, 1, 10, 15, "暂无", 0f * 攻击方向, 0.1f, 15, 0.1f, 0, "暂无",1,1,"暂无",1, "暂无", "暂无");
                // Camera.main is null when no camera is tagged MainCamera, and GetComponent
                // returns null when the camera has no RadialBlur. In either case this line throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.6f), "一技能", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 250, 0, "普攻", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 10f, "空中受击1", "白面具二技能抓取", "水平击退", 0, 1, 10, 15, "暂无", 0f * 攻击方向, 0.1f, 15, 0.1f, 0, "暂无",1,1,"暂无",1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技风")
        {
            if (触发帧 == 0)
            {
                // This clip only sets the limit flag at frame 0 and does not call 水平移动, so the
                // effect stays where it was spawned.
                特效限位 = true;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 3.5f), "一技能", 绑定角色, this, new float[2] { 0f, 9f }, 0.1f, 70, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10, 10, "中心吸附", 0f * 攻击方向, 0.1f, 15, 0f, 0, "单次",1,0,"暂无",1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 9f }, 0.1f, 100, 1, "一技能", "浮空", 4.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "白面具抓取", "暂无", 1, 1, 10, 10, "中心吸附", 0f * 攻击方向, 0.1f, 15, 0f, 0, "单次",2,0,"暂无",1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技火")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 3.5f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.1f, 140, 1, "一技能", "浮空", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10, 10, "中心吸附", 0f * 攻击方向, 0.1f, 15, 0f, 0, "单次",2,0,"暂无",1, "暂无", "暂无");
            }
            else if(触发帧 == 11)
            {
                // Places the overlay at the main camera's x and y, using 技能预制体[2]. That array
                // therefore needs at least three entries.
                绑定角色.生成纯特效(绑定角色.技能预制体[2],new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y),new Vector2(1f,1f),攻击方向, "组合技滤镜", "跟随相机", 绑定角色, "滤镜层");
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 2)
            {
                // The final box of this clip is spawned at frame 2, which comes after the frame-11
                // overlay, blur and shake.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 250, 1, "一技能", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 0f * 攻击方向, 0.1f, 15, 0.1f, 0, "暂无",2,0,"属性",1, "暂无", "暂无");
            }

        }

    }
    /// <summary>
    /// Overrides the base hit callback. It reacts only to the "一技能命中" effect string and ignores
    /// both Character arguments.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // The latch check means that several targets hit by the same box trigger only one 水平移动
        // call. For example, if two enemies report "一技能命中" in the same cast, only the first call
        // moves the effect.
        if (回调效果 == "一技能命中" && !一技能是否命中)
        {
            一技能是否命中 = true;
            // Applies a short extra move after the first confirmed frame-11 hit of "一技能火".
            水平移动(1.6f, 20);
        }
    }
}

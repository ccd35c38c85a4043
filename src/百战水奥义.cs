/*
 * Handles this effect's animation frame events. Each frame index triggers one action:
 * camera-following filter effects, a sound, attack and grab boxes centred on the effect base, a
 * time stop, and finally a camera restore. Every box is placed at the base's current x with zero
 * offset and follows the base. Index 2 and any index above 9 do nothing.
 */
using UnityEngine;


public class 百战水奥义 : 攻击特效脚本
{
    /// <summary>
    /// Frame indices come from the animation, so their order here is the order of the move. The
    /// grab tag used at index 4 is passed again to the index 6 box, which ties those two steps
    /// together.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (触发帧 == 0)
        {
            // Indices 0 and 1 differ only in the filter effect name. Both spawn at the main
            // camera's position with the base's scale and stay with the camera on the filter
            // layer.
            绑定角色.生成纯特效(通用特效预制体[0], Camera.main.transform.position, 特效底座.transform.localScale, 1, "百战水奥义滤镜", "跟随相机", 绑定角色, "滤镜层");
        }
        else if (触发帧 == 1)
        {
            绑定角色.生成纯特效(通用特效预制体[0], Camera.main.transform.position, 特效底座.transform.localScale, 1, "百战水奥义滤镜2", "跟随相机", 绑定角色, "滤镜层");
        }
        else if (触发帧 == 2)
        { }
        else if (触发帧 == 3)
        {
            播放音效(0);

            float 水平 = 特效底座.transform.position.x;
            float 方向 = 攻击方向;
            // This is the opening hit: a 26 by 5.5 box with a strength argument of 350. It is the
            // only box in this handler that uses the "上下" mode.
            生成攻击框(new Vector2(水平 + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 5.5f), "一技能", 绑定角色, this, new float[2] { 0, 12 }, 0.3f, 350, 1, "奥义", "击飞", 6, "空中受击1", "击飞",
                    6, "空中受击1", "击飞", 6, "空中受击1", "", 0, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 2, 0, "上下", 3, 0, "打击", 4);
        }
        else if (触发帧 == 4)
        {
            // The grab box's tag "百战水奥义抓取" reappears as an argument of the index 6 attack box.
            // Changing it in one place without the other breaks that link.
            生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 5.5f), "奥义抓取",
            绑定角色, this, new float[2] { 0, 12 }, 0.2f, 100, 2, "奥义", true, "百战水奥义抓取", "固定抓取", 0.8f, "空中受击1", 5, "百战水奥义抓取", 攻击方向 * 0, "暂无",
            0, 0, 0, 0, 0, 0, "单次", 2, 3, "暂无", 1, "闪白");
        }
        else if (触发帧 == 5)
        {
            float 水平 = 特效底座.transform.position.x;
            float 方向 = 攻击方向;
            生成攻击框(new Vector2(水平 + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 5.5f), "一技能", 绑定角色, this, new float[2] { 0, 12 }, 0.3f, 150, 1, "奥义", "浮空", 7, "空中受击2", "浮空",
                7, "空中受击2", "浮空", 7, "空中受击2", "", 0, "空中受击1", "", "水平击退", 1, 1, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 1, "打击", 1);
        }
        else if (触发帧 == 6)
        {
            float 水平 = 特效底座.transform.position.x;
            float 方向 = 攻击方向;
            // This box is the same width as the first one (26) and carries the grab tag from index
            // 4. The lighter boxes at indices 5 and 8 are narrower, at 20 and 25.
            生成攻击框(new Vector2(水平 + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 5.5f), "一技能", 绑定角色, this, new float[2] { 0, 12 }, 0.3f, 150, 1, "奥义", "击飞", 15, "空中受击2", "击飞",
                15, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "百战水奥义抓取", "水平击退", 1, 1, 0, 0, "暂无", 0, 0, 0, 0.2f, 0, "单次", 2, 4, "打击", 1);
        }
        else if (触发帧 == 7)
        {
            // This pauses play for 0.55 between the two remaining hit boxes.
            绑定角色.时停(0.55f);
        }
        else if (触发帧 == 8)
        {
            float 水平 = 特效底座.transform.position.x;
            float 方向 = 攻击方向;
            生成攻击框(new Vector2(水平 + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 5.5f), "一技能", 绑定角色, this, new float[2] { 0, 12 }, 0.3f, 80, 1, "奥义", "浮空", 4, "空中受击2", "浮空",
                4, "空中受击2", "浮空", 4, "空中受击2", "", 0, "空中受击1", "", "水平击退", 1, 1, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 1, 4, "打击", 1);
        }
        else if (触发帧 == 9)
        {
            float 水平 = 特效底座.transform.position.x;
            float 方向 = 攻击方向;
            // This is the widest and final box, 30 by 6. It is the only one here using "定格".
            生成攻击框(new Vector2(水平 + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(30, 6), "一技能", 绑定角色, this, new float[2] { 0, 12 }, 0.3f, 200, 1, "奥义", "击飞", 20, "空中受击2", "击飞",
                20, "空中受击2", "击飞", 20, "空中受击2", "暂无", 20, "空中受击2", "", "水平击退", 1, 1, 25, 10, "暂无", 0, 0, 0, 0.2f, 0, "定格", 2, 5, "打击", 1);
            // The camera is restored only after the last box is spawned, so the filter and camera
            // work last through every hit.
            战斗通用事件.Instance.镜头恢复();
        }
    }
}

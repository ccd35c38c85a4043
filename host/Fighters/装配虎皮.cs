// 虎皮's prefab fields: fireball and tags (0) and the ultimate (2), both handled by 虎皮特效脚本,
// and the Kamui warp (1).
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配虎皮(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("虎皮技能特效", typeof(虎皮特效脚本), "一技能火", "起爆符1", "起爆符2"),
            特效("虎皮神威", typeof(纯特效脚本), "放大", "缩小"),
            特效("虎皮奥义特效", typeof(虎皮特效脚本), "奥义特效"),
        };
        角色.替身特效 = 特效("虎皮替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 3; i++) 角色.技能图标.Add(Build.Sprite("虎皮图标" + i));
    }
}

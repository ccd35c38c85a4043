// 一式's prefab fields: its code spawns only the crater (技能预制体[1]); it reads no slot 0 and
// spawns no attack effect (一式技能特效脚本 handles 面麻's clips, not its).
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配一式(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            null,
            特效("一式砸地坑", typeof(纯特效脚本), "砸地坑"),
        };
        角色.替身特效 = 特效("一式替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 7; i++) 角色.技能图标.Add(Build.Sprite("一式图标" + i));
    }
}

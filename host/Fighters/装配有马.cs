// 有马's prefab fields: its thunder-ball/thorn effect (no effect script of src/ names its clips
// 普攻雷球1/2, 二技能刺1/3, 奥义1段: its code spawns their hits itself, so the effect carries the
// base 攻击特效脚本), the ground crater and the 8 skill icons its code indexes.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配有马(GameObject body, Character 角色)
    {
        string 名 = 角色.角色名称;
        角色.技能预制体 = new List<GameObject>
        {
            特效(名 + "技能特效", typeof(攻击特效脚本), "普攻雷球1", "普攻雷球2", "二技能刺1", "二技能刺3", "奥义1段"),
            特效(名 + "砸地坑", typeof(纯特效脚本), "砸地坑"),
        };
        角色.替身特效 = 特效(名 + "替身特效", typeof(纯特效脚本), "替身特效");
        var 图标 = new List<Sprite>();
        for (int i = 0; i < 8; i++) 图标.Add(Build.Sprite(名 + "技能图标" + i));
        角色.技能图标 = 图标;
    }
}

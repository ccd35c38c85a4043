// 刃下心's prefab fields: its lightning/stab effect (技能预制体[0]; the game has no script of its own
// for these clips, so the base 攻击特效脚本 carries them and the hits are 刃下心's own boxes) and the
// crater (技能预制体[1]). Icons 0-7 (3-4 after a block, 5 the ultimate cue, 6-7 the form gauge).
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配刃下心(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("刃下心技能特效", typeof(攻击特效脚本), "普攻雷球1", "普攻雷球2", "二技能刺1", "二技能刺3", "奥义1段"),
            特效("刃下心砸地坑", typeof(纯特效脚本), "砸地坑"),
        };
        角色.替身特效 = 特效("刃下心替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 8; i++) 角色.技能图标.Add(Build.Sprite("刃下心图标" + i));
    }
}

// 止水's prefab fields: crater (0), the second skill's effects (1) and the Susanoo ultimate (2), both
// handled by 止水特效脚本.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配止水(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("止水砸地坑", typeof(纯特效脚本), "砸地坑"),
            特效("止水二技能特效", typeof(止水特效脚本), "二技能1段特效", "二技能2段特效1", "二技能2段特效2", "二技能3段特效"),
            特效("止水奥义特效", typeof(止水特效脚本), "奥义须佐特效"),
        };
        角色.替身特效 = 特效("止水替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 9; i++) 角色.技能图标.Add(Build.Sprite("止水图标" + i));
    }
}

// 桃式's prefab fields: the rod/pellet effect (0, 桃式技能特效脚本, stepped by 桃式 itself), the
// elemental releases (1), the ultimate (2), craters (3) and dash smoke (4).
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配桃式(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("桃式黑棒特效", typeof(桃式技能特效脚本), "一技能丸子", "组合技丸子", "黑棒"),
            特效("桃式遁术特效", typeof(攻击特效脚本), "桃式土遁", "桃式水遁", "桃式火遁", "桃式风遁"),
            特效("桃式奥义特效", typeof(攻击特效脚本), "奥义特效"),
            特效("桃式坑", typeof(纯特效脚本), "砸地坑", "圆形坑"),
            特效("桃式烟雾", typeof(纯特效脚本), "冲刺烟雾1"),
        };
        角色.替身特效 = 特效("桃式替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 9; i++) 角色.技能图标.Add(Build.Sprite("桃式图标" + i));
    }
}

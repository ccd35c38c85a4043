// 面麻's prefab fields: its skill effects, handled by 舍人技能特效脚本 (the script whose clips are
// 面麻's: 二技能法阵/强化/组合技 (0), 一技能普通/强化 and 奥义特写/爆炸 (1), 阴九尾 (2)), and
// 强化特效, a child it shows while powered up.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配面麻(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("面麻二技能特效", typeof(舍人技能特效脚本), "二技能法阵", "二技能强化", "二技能组合技"),
            特效("面麻技能特效", typeof(舍人技能特效脚本), "一技能普通", "一技能强化", "奥义特写", "奥义爆炸"),
            特效("面麻阴九尾", typeof(舍人技能特效脚本), "阴九尾"),
        };
        角色.替身特效 = 特效("面麻替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 7; i++) 角色.技能图标.Add(Build.Sprite("面麻图标" + i));
        var 强化 = Build.Go("强化特效", body.transform, false);
        强化.AddComponent<SpriteRenderer>();
        ((面麻)角色).强化特效 = 强化;
    }
}

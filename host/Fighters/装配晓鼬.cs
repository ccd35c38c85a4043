// 晓鼬's prefab fields: the clone/fire effect (0, 晓鼬特效脚本, which 晓鼬 steps through its clips
// with 特效转阶段; the hits are 晓鼬's own boxes), the ultimate (1) and the screen filters (2).
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配晓鼬(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("晓鼬分身特效", typeof(晓鼬特效脚本), "分身普攻1", "豪火球", "天照一技能", "分身一技能", "分身二技能", "组合技一", "组合技"),
            特效("晓鼬奥义特效", typeof(攻击特效脚本), "奥义特效"),
            特效("晓鼬滤镜", typeof(纯特效脚本), "奥义滤镜", "防反滤镜"),
        };
        角色.替身特效 = 特效("晓鼬替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 5; i++) 角色.技能图标.Add(Build.Sprite("晓鼬图标" + i));
    }
}

// 骨王's prefab fields: its bone effects (骨王特效脚本), the portal/mark/heart effects, the 死终
// effect, the level badge and the eight icons its code shows.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配骨王(GameObject body, Character 角色)
    {
        var 骨 = 特效("骨王特效", typeof(骨王特效脚本), "普攻1段特效", "普攻3段特效", "一技能骨墙特效", "二技能风暴特效", "奥义特效");
        var 纯 = 特效("骨王纯特效", typeof(纯特效脚本), "替身特效", "传送门特效", "标记特效", "捏心特效", "标记特效2", "音波特效");
        var 死终 = 特效("骨王死终特效", typeof(纯特效脚本), "死终特效");
        角色.技能预制体 = new List<GameObject> { 骨, 纯, 死终 };
        角色.替身特效 = 纯;
        foreach (var 名 in new[] { "子技能一", "子技能二", "死终", "能量", "替身" }) 角色.技能图标.Add(Build.Sprite("骨王" + 名));
        var 骨王 = (骨王)角色;
        骨王.等级标志 = Build.Go<SpriteRenderer>("等级标志", body.transform);
        骨王.斩杀目标 = new List<Character>();
        骨王.神威抓取目标 = new List<Character>();
    }
}

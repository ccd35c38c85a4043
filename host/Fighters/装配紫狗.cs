// 紫狗's prefab fields: its blade, black-flame and ultimate effects (紫狗特效脚本), the thunder
// ball/stab effects and the ultimate's filters.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配紫狗(GameObject body, Character 角色)
    {
        var 闪白 = 特效("紫狗奥义闪白", typeof(纯特效脚本), "奥义闪白");
        var 刀 = 特效("紫狗特效", typeof(紫狗特效脚本), "二技能生成", "二技能爆炸", "二技能2段爆炸", "二技能持续",
            "一技能刀光", "一技能黑炎刀光", "黑炎附着", "奥义特效");
        刀.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 闪白 };
        var 滤镜 = 特效("紫狗奥义滤镜", typeof(纯特效脚本), "奥义滤镜");
        var 雷 = 特效("紫狗雷球", typeof(紫狗特效脚本), "普攻扎刀", "普攻雷球");
        角色.技能预制体 = new List<GameObject> { 刀, 滤镜, 雷 };
        角色.替身特效 = 特效("紫狗替身特效", typeof(纯特效脚本), "替身特效");
    }
}

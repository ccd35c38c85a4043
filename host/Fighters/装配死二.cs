// 死二's prefab fields: the clone/kunai effects (死二特效脚本), the flash and mark effects.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配死二(GameObject body, Character 角色)
    {
        var 闪光 = 特效("死二飞雷神闪光", typeof(纯特效脚本), "飞雷神闪光", "水滩");
        var 烟雾 = 特效("死二分身烟雾", typeof(纯特效脚本), "分身烟雾");
        var 分身 = 特效("死二分身", typeof(死二特效脚本), "普攻苦无", "普攻分身", "一技能1段", "一技能2段", "一技能3段",
            "一技能2段长按", "一技能3段长按", "二技能地面水", "组合技");
        分身.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 烟雾, 闪光 };
        var 剑气 = 特效("死二剑气", typeof(死二特效脚本), "剑气特效");
        var 奥义 = 特效("死二奥义", typeof(死二特效脚本), "奥义特效");
        var 标记 = 特效("死二飞雷神标记", typeof(纯特效脚本), "飞雷神标记");
        角色.技能预制体 = new List<GameObject> { 分身, 闪光, 剑气, 奥义, 标记 };
        角色.替身特效 = 特效("死二替身特效", typeof(纯特效脚本), "替身特效");
    }
}

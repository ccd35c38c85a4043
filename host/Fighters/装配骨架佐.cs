// 骨架佐's prefab fields (both the original and the 新版 骨架佐新 of the pool): its effects
// (骨架佐特效脚本, whose 奥义特效 spawns a flash from its own 通用特效预制体), the ultimate's filter and
// the 4 skill icons its code indexes.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配骨架佐(GameObject body, Character 角色)
    {
        string 名 = 角色.角色名称;
        var 闪白 = 特效(名 + "奥义闪白", typeof(纯特效脚本), "奥义闪白");
        GameObject 攻(string n, params string[] clips)
        {
            var p = 特效(名 + n, typeof(骨架佐特效脚本), clips);
            p.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 闪白 };
            return p;
        }
        角色.技能预制体 = new List<GameObject>
        {
            攻("技能特效", "一技能刀光", "一技能黑炎刀光", "二技能生成", "二技能爆炸", "二技能2段爆炸", "二技能持续", "黑炎附着", "奥义特效"),
            特效(名 + "奥义滤镜", typeof(纯特效脚本), "奥义滤镜"),
            攻("普攻特效", "普攻扎刀", "普攻雷球"),
        };
        角色.替身特效 = 特效(名 + "替身特效", typeof(纯特效脚本), "替身特效");
        var 图标 = new List<Sprite>();
        for (int i = 0; i < 4; i++) 图标.Add(Build.Sprite(名 + "技能图标" + i));
        角色.技能图标 = 图标;
    }
}

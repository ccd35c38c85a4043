// 解斑's prefab fields: crater (0), wood dragon (1), clone/fire (2), screen filters (3), Susanoo
// slashes (4), the ultimate (5). No script of the game handles these attack clips, so the base
// 攻击特效脚本 carries them (the hits are 解斑's own boxes). 须佐蒸汽 is a child it switches on and off.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配解斑(GameObject body, Character 角色)
    {
        角色.技能预制体 = new List<GameObject>
        {
            特效("解斑砸地坑", typeof(纯特效脚本), "砸地坑"),
            特效("解斑木龙", typeof(攻击特效脚本), "解斑木龙"),
            特效("解斑一技能特效", typeof(攻击特效脚本), "一技能分身", "一技能火", "一技能火风"),
            特效("解斑滤镜", typeof(纯特效脚本), "闪白", "须佐瞪眼", "须佐背景"),
            特效("解斑须佐特效", typeof(攻击特效脚本), "须佐一技能", "须佐二技能"),
            特效("解斑奥义特效", typeof(攻击特效脚本), "奥义特效"),
        };
        角色.替身特效 = 特效("解斑替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标 = new List<Sprite>();
        for (int i = 0; i < 7; i++) 角色.技能图标.Add(Build.Sprite("解斑图标" + i));
        var 蒸汽 = Build.Go("须佐蒸汽", body.transform, false);
        蒸汽.AddComponent<SpriteRenderer>();
        ((解斑)角色).须佐蒸汽 = 蒸汽;
    }
}

// 承太郎's prefab fields: the sword-wind effects (承太郎特效脚本, or 呆毛王特效脚本 on 呆毛王, whose pool
// entry plays this class), the ultimate's filters, the release particles and the 9 skill icons its code indexes.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配承太郎(GameObject body, Character 角色)
    {
        string 名 = 角色.角色名称;
        角色.技能预制体 = new List<GameObject>
        {
            特效(名 + "技能特效", 名 == "呆毛王" ? typeof(呆毛王特效脚本) : typeof(承太郎特效脚本), "普攻剑气", "强化剑气", "一技能风", "一技能双风", "二技能剑气"),
            特效(名 + "奥义滤镜", typeof(纯特效脚本), "奥义1段滤镜", "奥义2段滤镜", "奥义3段滤镜", "奥义星光"),
        };
        角色.替身特效 = 特效(名 + "替身特效", typeof(纯特效脚本), "替身特效");
        var 图标 = new List<Sprite>();
        for (int i = 0; i < 9; i++) 图标.Add(Build.Sprite(名 + "技能图标" + i));
        角色.技能图标 = 图标;
        ((承太郎)角色).解放粒子特效 = Build.Go("解放粒子特效", body.transform).AddComponent<ParticleSystem>();
    }
}

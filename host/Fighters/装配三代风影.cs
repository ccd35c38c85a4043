// 三代风影's prefab fields: its 通用特效预制体 (pure effects, the iron-sand mark 三代风影标记 and the
// 三代风影特效脚本 effects, the ultimate's with the states its summon clip runs into, each clip's end
// moving on to the next), the 爆气 aura it switches on and the 6 skill icons its code indexes.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配三代风影(GameObject body, Character 角色)
    {
        var 风影 = (三代风影)角色;
        string 名 = 角色.角色名称;
        GameObject 纯(string n, params string[] clips) => 特效(名 + n, typeof(纯特效脚本), clips);
        GameObject 攻(string n, params string[] clips) => 特效(名 + n, typeof(三代风影特效脚本), clips);
        var 普攻特效 = 纯("普攻特效", "风影特效1a", "风影特效2a", "风影特效3a", "风影特效4a");
        string[] 奥义动画 = { "三代风影大招召唤砂铁", "三代风影大招砂铁钻", "三代风影大招刺" };
        var 奥义砂铁 = 攻("奥义砂铁", 奥义动画);
        奥义砂铁.GetComponent<Animator>().runtimeAnimatorController.Chain(奥义动画);
        角色.通用特效预制体 = new List<GameObject>
        {
            普攻特效,
            纯("一技能捏", "风影特效一技能捏"),
            攻("刺", "风影刺出现", "风影刺多加2个", "风影刺长按"),
            普攻特效, // [3] is indexed by no code
            攻("方块", "风影方块", "风影方块砂铁时雨"),
            纯("滤镜", "风影2技能砍滤镜", "风影1技能长按滤镜"),
            普攻特效, // [6] is indexed by no code
            攻("强化普攻", "风影强普1a", "风影强普2a", "风影强普3a", "风影强普4a", "风影强普5a"),
            特效(名 + "砂铁标记", typeof(三代风影标记), "三代风影砂铁标记"),
            攻("子技能方块", "三代风影子技能方块"),
            奥义砂铁,
        };
        角色.替身特效 = 纯("替身特效", "替身特效");
        var 图标 = new List<Sprite>();
        for (int i = 0; i < 6; i++) 图标.Add(Build.Sprite(名 + "技能图标" + i));
        角色.技能图标 = 图标;
        var 爆气 = Build.Go("爆气特效", body.transform, false);
        爆气.AddComponent<SpriteRenderer>();
        风影.爆气特效 = 爆气;
    }
}

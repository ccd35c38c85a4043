// 五条悟's prefab fields: its effects (创立柱间特效脚本 is the script whose clips are 五条悟's:
// 组合技特效 and 奥义特效 hold its 五条组合技抓取/五条奥义抓取), the 无下限/咒术 animators, the
// afterimage and the 17 skill icons its code indexes.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配五条悟(GameObject body, Character 角色)
    {
        var 五条 = (五条悟)角色;
        string 名 = 角色.角色名称;
        GameObject 纯(string n, params string[] clips) => 特效(名 + n, typeof(纯特效脚本), clips);
        var 坑 = 纯("坑", "坑", "组合技滤镜");
        GameObject 攻(string n, params string[] clips)
        {
            var p = 特效(名 + n, typeof(创立柱间特效脚本), clips);
            p.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 坑 };
            return p;
        }
        角色.技能预制体 = new List<GameObject>
        {
            纯("砸地坑", "砸地坑"),
            攻("技能特效", "一技能特效", "二技能特效", "组合技特效"),
            攻("奥义特效", "奥义特效"),
            纯("背景闪黑", "背景闪黑"),
            纯("落地烟雾", "落地烟雾"),
        };
        角色.替身特效 = 纯("替身特效", "替身特效");
        var 图标 = new List<Sprite>();
        for (int i = 0; i < 17; i++) 图标.Add(Build.Sprite(名 + "技能图标" + i));
        角色.技能图标 = 图标;
        Animator 子动画(string n, params string[] clips)
        {
            var go = Build.Go(n, body.transform);
            go.AddComponent<SpriteRenderer>();
            var a = go.AddComponent<Animator>();
            a.runtimeAnimatorController = Build.Controller(名 + n, 1f, clips);
            return a;
        }
        五条.无下限特效 = 子动画("无下限特效", "空", "无下限");
        五条.咒术特效 = 子动画("咒术特效", "空", "强化");
        var 残 = body.AddComponent<残影>();
        残.sr = body.GetComponent<SpriteRenderer>();
        残.durationTime = 0.3f;
        残.spawnTimeval = 0.05f;
    }
}

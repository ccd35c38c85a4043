// 赤瞳's prefab fields: its sword waves (赤瞳特效脚本, the ultimate's with its text sprite), the dash
// and filter effects, the release aura, the energy icon and the perfect-dodge sensor.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配赤瞳(GameObject body, Character 角色)
    {
        var 剑气 = 特效("赤瞳剑气", typeof(赤瞳特效脚本), "强化5a剑气特效", "组合技剑气特效", "组合技剑气特效强化");
        var 滤镜 = 特效("赤瞳滤镜", typeof(纯特效脚本), "完美闪避滤镜强化", "完美闪避滤镜", "二技能冲刺特效", "二技能冲刺特效强化");
        var 一技能 = 特效("赤瞳一技能剑气", typeof(赤瞳特效脚本), "一技能剑气特效", "一技能剑气特效强化");
        var 砸地 = 特效("赤瞳砸地坑", typeof(纯特效脚本), "砸地坑");
        var 奥义 = 特效("赤瞳奥义", typeof(赤瞳特效脚本), "奥义特效");
        奥义.GetComponent<赤瞳特效脚本>().奥义文字 = Build.Go<SpriteRenderer>("奥义文字", 奥义.transform);
        角色.技能预制体 = new List<GameObject> { 剑气, 滤镜, 一技能, 砸地, 奥义 };
        角色.替身特效 = 特效("赤瞳替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标.Add(Build.Sprite("赤瞳能量"));
        var 赤瞳 = (赤瞳)角色;
        var 解放 = Build.Go("奥义解放特效", body.transform, false);
        解放.AddComponent<SpriteRenderer>();
        赤瞳.奥义解放特效 = 解放;
        // The perfect dodge: a sensor around the body that meets the enemy's hit boxes.
        var 闪避 = Build.Go("完美闪避判定", body.transform);
        var 碰撞 = 闪避.AddComponent<BoxCollider2D>();
        碰撞.isTrigger = true;
        碰撞.size = new Vector2(3f, 1.5f);
        闪避.AddComponent<赤瞳完美闪避脚本>().绑定赤瞳 = 赤瞳;
    }
}

// 红面具's prefab fields: its slash/moon effects, the filters and smoke, and the phasing overlay
// (虚化特效 with its own Animator) masked by 遮挡特效.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配红面具(GameObject body, Character 角色)
    {
        // No effect script of src/ handles these clips: they carry the base 攻击特效脚本.
        var 斩 = 特效("红面具斩击", typeof(攻击特效脚本), "红面具小斩", "红面具小斩3", "组合技一段特效", "白月", "红月");
        var 滤镜 = 特效("红面具滤镜", typeof(纯特效脚本), "红面具出场滤镜", "红面具石头特效", "红面具奥义滤镜", "红面具防反滤镜",
            "红面具虚化滤镜", "红面具12段虚化神威特效");
        var 烟雾 = 特效("红面具冲刺烟雾", typeof(纯特效脚本), "冲刺烟雾1");
        var 无敌 = 特效("红面具组合技无敌", typeof(纯特效脚本), "红面具组合技2段无敌");
        var 冲刺 = 特效("红面具组合技冲刺", typeof(纯特效脚本), "红面具组合技2段冲刺特效");
        角色.技能预制体 = new List<GameObject> { 斩, 滤镜, 烟雾, 无敌, 冲刺 };
        角色.替身特效 = 特效("红面具替身特效", typeof(纯特效脚本), "替身特效");
        var 红面具 = (红面具)角色;
        var 虚化 = Build.Go("虚化特效", body.transform);
        虚化.AddComponent<SpriteRenderer>();
        虚化.AddComponent<Animator>().runtimeAnimatorController = Build.Controller("红面具虚化", 1f, "默认", "虚化抖动");
        红面具.虚化特效 = 虚化;
        var 遮挡 = Build.Go("遮挡特效", body.transform);
        遮挡.AddComponent<SpriteMask>();
        红面具.遮挡特效 = 遮挡;
    }
}

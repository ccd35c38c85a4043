// 虚白's prefab fields: its thrown blades (虚白一技能), the ultimate's filter, the two extra skill
// icons its sub-skills show, the return points t1-t3 and the inspector switches of its combos.
using System.Collections.Generic;
using UnityEngine;

static partial class Fighters
{
    static void 装配虚白(GameObject body, Character 角色)
    {
        var 命中 = 特效("虚白一技能命中", typeof(纯特效脚本), "虚白一技能2");
        var 刀 = 特效("虚白一技能", typeof(虚白一技能), "虚白一技能", "虚白子技能1", "虚白子技能2");
        刀.GetComponent<攻击特效脚本>().通用特效预制体 = new[] { 命中 };
        var 追击 = 特效("虚白一追二", typeof(虚白一技能), "一追二a");
        var 滤镜 = 特效("虚白滤镜", typeof(纯特效脚本), "虚白滤镜");
        var 奥义 = 特效("虚白奥义", typeof(虚白一技能), "虚白奥义");
        角色.技能预制体 = new List<GameObject> { 刀, 追击, 滤镜, 奥义 };
        角色.替身特效 = 特效("虚白替身特效", typeof(纯特效脚本), "替身特效");
        角色.技能图标.Add(Build.Sprite("虚白子技能一"));
        角色.技能图标.Add(Build.Sprite("虚白子技能二"));
        var 虚白 = (虚白)角色;
        // Return points ahead of the fighter: t1/t3 face back (its code turns round there), t2 not.
        虚白.t1 = Build.Go("t1", body.transform).transform;
        虚白.t1.localPosition = new Vector3(7f, 0, 0);
        虚白.t1.localEulerAngles = new Vector3(0, 180, 0);
        虚白.t2 = Build.Go("t2", body.transform).transform;
        虚白.t2.localPosition = new Vector3(5f, 0, 0);
        虚白.t3 = Build.Go("t3", body.transform).transform;
        虚白.t3.localPosition = new Vector3(7f, 0, 0);
        虚白.t3.localEulerAngles = new Vector3(0, 180, 0);
        // The follow-ups its code offers behind these switches (二接a, 二技能z1/z2, held counter).
        虚白.pu = true;
        虚白.zu1 = true;
        虚白.zu2 = true;
        虚白.fangfan1 = true;
    }
}

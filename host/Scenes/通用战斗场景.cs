// 通用战斗场景: the battle scene as its scene file would hold it: the battle service (战斗通用事件) with
// its box, wall, hit-effect and damage-number prefabs and the battle flow's texts, the main camera
// (follow, radial blur), the sound player, the scroll/summon service, and a Canvas with the pause UI and the HUD (both sides'
// panels, the joystick and the nine 1P skill buttons, named as the skills). The fighters come from
// the lineup (全局管理脚本), which the battle flow (战斗通用事件.Start) spawns.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    static void 通用战斗场景()
    {
        资源.注册();
        // Kept from 开始界面; made here as 开始界面 makes it when the scene is loaded on its own.
        if (全局管理脚本.Instance == null) 常驻物体();

        // The battle service and its prefabs.
        var 战斗 = Build.Go<战斗通用事件>("战斗通用事件");
        战斗.攻击框预制体 = 框预制体<攻击框>("攻击框");
        战斗.抓取框预制体 = 框预制体<抓取框>("抓取框");
        var 弹墙特效 = 资源.纯特效预制体("弹墙特效", "弹墙特效");
        战斗.墙体框预制体 = Build.Prefab("墙体框", g =>
        {
            var c = g.AddComponent<BoxCollider2D>();
            c.isTrigger = true;
            c.enabled = false;
            var 墙 = g.AddComponent<墙体框>();
            墙.碰撞组件 = c;
            墙.弹墙命中特效 = 弹墙特效;
            墙.弹墙音效 = Build.Clip("弹墙音效", 0.5f);
        });
        var 命中动画 = new[] { "斩击", "打击", "属性", "自定义" }.SelectMany(类型 => Enumerable.Range(1, 7).Select(i => 类型 + i)).ToArray();
        战斗.命中特效预制体 = 资源.纯特效预制体("命中特效", 命中动画);
        战斗.伤害跳字预制体 = 跳字("伤害跳字");
        战斗.恢复跳字预制体 = 跳字("恢复跳字");

        // The main camera.
        var 镜头 = Build.Go("Main Camera");
        镜头.tag = "MainCamera";
        镜头.transform.position = new Vector3(0, 4, -10);
        镜头.AddComponent<Camera>().orthographicSize = 战斗.原始镜头大小;
        镜头.AddComponent<RadialBlur>();
        镜头.AddComponent<镜头跟随脚本>();

        Build.Go<音频管理脚本>("音频管理").音效播放器 = Build.Go<AudioSource>("音效播放器");
        Build.Go<秘卷通灵功能>("秘卷通灵功能");

        var canvas = Build.Ui("Canvas", null);
        canvas.AddComponent<Canvas>();
        var t = canvas.transform;

        // Pause: the button, and the panel with the continue button.
        var 暂停 = Build.Ui("战斗UI管理", t).AddComponent<战斗UI管理脚本>();
        暂停.暂停按钮 = Build.Button("暂停", t);
        暂停.暂停面板 = Build.Ui("暂停面板", t);
        暂停.继续按钮 = Build.Button("继续", 暂停.暂停面板.transform);

        // The battle flow's texts: the time left, the result and each side's juggle protection.
        战斗.战斗时间文本 = Build.Text("战斗时间", t);
        战斗.结算文本 = Build.Text("结算", t);
        战斗.保护值文本 = new[] { Build.Text("己方保护值", t), Build.Text("敌方保护值", t) };

        // The HUD.
        var hud = Build.Ui("显示UI", t).AddComponent<显示UI脚本>();
        var 摇杆 = Build.Ui("虚拟摇杆", t);
        var 摇杆头 = Build.Ui("摇杆", 摇杆.transform);
        摇杆.AddComponent<stick>().content = (RectTransform)摇杆头.transform;
        hud.虚拟摇杆 = 摇杆;
        hud.字幕文本 = Build.Text("字幕", t);
        hud.敌方表情图 = Build.Ui<Image>("敌方表情", t).gameObject;
        侧边(hud.己方UI, "己方", t, true);
        侧边(hud.敌方UI, "敌方", t, false);
        // 普攻 has no icon on the panel: its button is its own.
        Build.Button("普攻", t, "").gameObject.AddComponent<技能按钮脚本>().技能名称 = "普攻";
    }

    /// <summary>A hit box: a disabled trigger of size 1 (the box's size is its scale) and its script.</summary>
    static GameObject 框预制体<T>(string 名) where T : Attack => Build.Prefab(名, g =>
    {
        var c = g.AddComponent<BoxCollider2D>();
        c.isTrigger = true;
        c.enabled = false;
        g.AddComponent<T>();
    });

    static GameObject 跳字(string 名) => Build.Prefab(名, g => Build.Tmp("数字", g.transform));

    /// <summary>
    /// One side's panel. On 己方 the skill icons are the 1P skill buttons (技能按钮脚本, named as the
    /// skills); each icon's child Text shows its cooldown.
    /// </summary>
    static void 侧边(显示UI脚本.侧边UI 面板, string 方, Transform canvas, bool 己方)
    {
        var p = Build.Ui(方 + "UI", canvas).transform;
        Build.Set(面板, "血条", Build.Ui<Slider>("血条", p));
        Build.Set(面板, "血量文本", Build.Text("血量", p));
        Build.Set(面板, "能量条", Build.Ui<Slider>("能量条", p));
        Build.Set(面板, "能量条图标", Build.Ui<Image>("能量条图标", p));
        Build.Set(面板, "奥义点数文本", Build.Text("奥义点数", p));
        foreach (var (字段, 技能) in new[] { ("一技能图标", "一技能"), ("二技能图标", "二技能"), ("奥义图标", "奥义"), ("秘卷图标", "秘卷"),
            ("通灵图标", "通灵"), ("替身图标", "替身"), ("子技能一图标", "子技能一"), ("子技能二图标", "子技能二") })
        {
            var 图标 = Build.Button(己方 ? 技能 : 字段, p, "");
            if (己方) 图标.gameObject.AddComponent<技能按钮脚本>().技能名称 = 技能;
            Build.Set(面板, 字段, 图标.GetComponent<Image>());
        }
        Build.Set(面板, "连击文本", Build.Text("连击", p));
    }
}

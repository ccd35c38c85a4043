// 选人界面: the character select screen (选人界面脚本) as its scene file would hold it. The grid's icons
// are copies of the 可选图标 prefab, named "0", "1", ... by the script; each side's picks show on
// 忍者1-3, 秘卷1-3, 通灵1-3 under 己方阵容 / 敌方阵容面板, whose 全随机 fills the side at random.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    static void 选人界面()
    {
        Build.Go<Camera>("Main Camera").gameObject.tag = "MainCamera";
        var canvas = Build.Ui("Canvas", null);
        canvas.AddComponent<Canvas>();
        var t = canvas.transform;
        canvas.AddComponent<AudioSource>().clip = Build.Clip("关门音效");   // played on confirming
        var s = canvas.AddComponent<选人界面脚本>();

        s.可选图标 = Build.Prefab("可选图标", g =>
        {
            g.AddComponent<Image>();
            g.AddComponent<Button>();
        });
        s.图标组父物体 = Build.Ui("图标组", t).transform;
        s.默认选项贴图 = Build.Sprite("默认选项");

        s.红蓝选框 = new[] { Build.Ui("红框", t).transform, Build.Ui("蓝框", t).transform };
        s.选择方提示图片 = Build.Ui<Image>("选择方提示", t);
        s.选择方提示图片组 = new[] { Build.Sprite("1P选择"), Build.Sprite("2P选择") };
        s.角色名文本 = new[] { Build.Text("1P角色名", t), Build.Text("2P角色名", t) };
        s.角色动态立绘 = new[] { Build.Go<Animator>("1P立绘"), Build.Go<Animator>("2P立绘") };
        s.切页按钮组 = new[] { Build.Button("忍者", t), Build.Button("秘卷", t), Build.Button("通灵", t), Build.Button("1P", t), Build.Button("2P", t) };
        s.己方已选按钮组 = 已选按钮组(Build.Ui("己方阵容", t).transform);
        s.敌方阵容面板 = Build.Ui("敌方阵容面板", t);
        s.敌方已选按钮组 = 已选按钮组(s.敌方阵容面板.transform);
        s.退出按钮 = Build.Button("退出", t);
        s.确认按钮 = Build.Button("确认", t);
        s.报错提示文本 = Build.Tmp("报错提示", t);
        s.场景淡出图片 = Build.Ui<Animator>("场景淡出", t);
        s.场景淡出图片.runtimeAnimatorController = Build.Controller("选人过渡", 0.5f, "开门", "关门");
        s.背景音乐 = Build.Go<AudioSource>("背景音乐", t);
        s.背景音乐.clip = Build.Clip("选人音乐", 60f);
        s.按钮音效 = Build.Go<AudioSource>("按钮音效", t);
    }

    /// <summary>A side's picks: 9 slots (an icon each) and the 全随机 button.</summary>
    static Button[] 已选按钮组(Transform 父)
    {
        var 组 = new List<Button>();
        foreach (var 类 in new[] { "忍者", "秘卷", "通灵" })
            for (int i = 1; i <= 3; i++) 组.Add(Build.Button(类 + i, 父));
        组.Add(Build.Button("全随机", 父));
        return 组.ToArray();
    }
}

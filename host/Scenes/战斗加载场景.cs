// 战斗加载场景: the loading screen before a battle (战斗加载场景脚本) as its scene file would hold it:
// both sides' fighter, scroll and summon, and the endless trial's chest panel (宝箱1-3, 刷新 for
// 2 coins, 双倍 for 10), shown only in that mode.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    /// <summary>
    /// Builds the loading screen's objects and hands each to a field of 战斗加载场景脚本; the paired lists
    /// keep side order, 1P before 2P and own side before enemy.
    /// </summary>
    static void 战斗加载场景()
    {
        var canvas = Build.Ui("Canvas", null);
        canvas.AddComponent<Canvas>();
        var t = canvas.transform;
        canvas.AddComponent<AudioSource>().clip = Build.Clip("加载完成音效");
        var s = canvas.AddComponent<战斗加载场景脚本>();

        s.角色名文本 = new List<Text> { Build.Text("1P角色名", t), Build.Text("2P角色名", t) };
        s.小队出场序号文本 = new List<Text> { Build.Text("1P出场序号", t), Build.Text("2P出场序号", t) };
        // These two portraits get no parent, so they sit outside the canvas, unlike the other UI
        // here.
        s.角色动态立绘 = new List<Animator> { Build.Go<Animator>("1P立绘"), Build.Go<Animator>("2P立绘") };
        s.己方已选按钮组 = new[] { Build.Button("己方忍者", t), Build.Button("己方秘卷", t), Build.Button("己方通灵", t) };
        s.敌方已选按钮组 = new[] { Build.Button("敌方忍者", t), Build.Button("敌方秘卷", t), Build.Button("敌方通灵", t) };
        s.场景淡出图片 = Build.Ui<Animator>("场景淡出", t);
        s.场景淡出图片.runtimeAnimatorController = Build.Controller("加载过渡", 0.5f, "场景淡入", "场景淡出快");
        s.月之眼 = Build.Ui<Animator>("月之眼", t);
        s.月之眼.runtimeAnimatorController = Build.Controller("月之眼", 1f, "加载中", "加载完成");

        // The panel is created inactive (the false argument), so it stays hidden until something
        // turns it on.
        var 无尽 = Build.Ui("无尽试炼面板", t, false).transform;
        s.无尽试炼面板 = 无尽.gameObject;
        s.金币数量文本 = Build.Text("金币数量", 无尽);
        s.按钮列表 = new List<Button>();
        s.名称文本列表 = new List<Text>();
        s.描述文本列表 = new List<Text>();
        var 宝箱动画 = new List<Animator>();
        // The chests are appended in step, so index i of 按钮列表, 名称文本列表, 描述文本列表 and 宝箱动画 all refer
        // to chest i+1.
        for (int i = 1; i <= 3; i++)
        {
            var 宝箱 = Build.Button("宝箱" + i, 无尽);
            var 动画 = 宝箱.gameObject.AddComponent<Animator>();
            动画.runtimeAnimatorController = Build.Controller("宝箱", 0.5f, "打开", "关闭", "切牌");
            宝箱动画.Add(动画);
            s.按钮列表.Add(宝箱);
            s.名称文本列表.Add(Build.Text("名称", 宝箱.transform));
            s.描述文本列表.Add(Build.Text("描述", 宝箱.transform));
        }
        s.宝箱动画 = 宝箱动画.ToArray();
        // Added after the loop, so 刷新 sits at index 3 of 按钮列表.
        s.按钮列表.Add(Build.Button("刷新", 无尽, "刷新(2金币)"));
        s.描述文本列表.Add(Build.Text("提示", 无尽));       // [3] the floor, the prompt, refusals
        s.描述文本列表.Add(Build.Text("当前属性", 无尽));   // [4] the run's stats and blessings
        // One effect index per chest, matching the three chests, each starting at 0.
        s.当前宝箱效果序号 = new List<int> { 0, 0, 0 };
        s.无尽试炼双倍按钮 = Build.Button("双倍", 无尽, "双倍(10金币)", false).gameObject;
        s.无尽试炼双倍滤镜 = Build.Ui("双倍滤镜", 无尽, false);

        // 数据资源 builds each pool once, so reloading this scene reuses the same assets.
        s.小祝福池 = 数据资源.祝福池("无尽试炼小祝福");
        s.中祝福池 = 数据资源.祝福池("无尽试炼中祝福");
        s.大祝福池 = 数据资源.祝福池("无尽试炼大祝福");
        s.回血池 = 数据资源.祝福池("无尽试炼回血");
    }
}

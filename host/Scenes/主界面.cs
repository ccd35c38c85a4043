// 主界面: the main menu (主界面控制脚本) as its scene file would hold it. The menu buttons sit on the
// canvas; every mode panel is a child of 玩法总面板, which the code opens and closes with it.
// Object names are what the player clicks; where the code reads a name (联动/商店/抽奖/忍战/对战/强者
// panel buttons) it is the name the code reads.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    static void 主界面()
    {
        var canvas = Build.Ui("Canvas", null);
        canvas.AddComponent<Canvas>();
        var t = canvas.transform;
        var m = canvas.AddComponent<主界面控制脚本>();

        // The two backgrounds, each with its music (Start shows one, 主界面2 from floor 100 of the trial).
        GameObject 背景(string 名)
        {
            var g = Build.Ui(名, t, false);
            g.AddComponent<Image>();
            var 音乐 = g.AddComponent<AudioSource>();
            音乐.clip = Build.Clip(名 + "音乐", 60f);
            音乐.loop = true;
            return g;
        }
        m.主界面 = 背景("主界面");
        m.主界面2 = 背景("主界面2");
        m.背景音乐 = m.主界面.GetComponent<AudioSource>();
        m.按钮音效 = Build.Go<AudioSource>("按钮音效", t);
        m.抽奖音效 = Build.Go<AudioSource>("抽奖音效", t);
        m.抽奖分享音效 = Build.Go<AudioSource>("抽奖分享音效", t);
        m.金币数量文本 = Build.Text("金币数量", t);
        m.提示文本 = Build.Text("提示文本", t);
        m.场景过渡画布 = Build.Ui("场景过渡画布", t);
        Build.Ui<Animator>("场景淡出", m.场景过渡画布.transform).runtimeAnimatorController = Build.Controller("场景过渡", 0.5f, "场景淡入", "场景淡出快");
        m.键位说明面板 = Build.Ui("键位说明面板", t, false);

        // The menu's buttons: the script wires these in OnEnable ...
        m.button3 = Build.Button("忍界大战", t);
        m.无尽试炼按钮 = Build.Button("无尽试炼", t);
        m.button5 = Build.Button("演练", t);
        m.button6 = Build.Button("对战", t);
        m.button7 = Build.Button("开始界面", t);
        m.button8 = Build.Button("奖励", t);
        m.设置按钮 = Build.Button("设置", t);
        m.图鉴按钮 = Build.Button("图鉴", t);
        m.显示键位按钮 = Build.Button("显示键位", t);
        // ... and these call its public handlers, wired in the inspector.
        Build.Button("联动", t).onClick.AddPersistentListener(m.联动玩法);
        Build.Button("商店", t).onClick.AddPersistentListener(m.商店玩法);
        Build.Button("抽奖", t).onClick.AddPersistentListener(m.抽奖玩法);
        Build.Button("强者挑战", t).onClick.AddPersistentListener(m.强者挑战玩法);
        Build.Button("按键修改", t).onClick.AddPersistentListener(m.按键修改界面);

        var 总 = Build.Ui("玩法总面板", t, false).transform;
        m.玩法总面板 = 总.gameObject;
        m.玩法返回按钮 = Build.Button("返回", 总);
        Transform 面板(string 名) => Build.Ui(名, 总, false).transform;

        var 忍 = 面板("忍界大战面板");
        m.忍界大战面板 = 忍.gameObject;
        m.忍战玩法按钮 = new List<Button> { Build.Button("Button1", 忍, "单人"), Build.Button("Button2", 忍, "双人"),
            标签按钮("难度选择", 忍), 标签按钮("关卡选择", 忍) };

        var 无尽 = 面板("无尽试炼面板");
        m.无尽试炼面板 = 无尽.gameObject;
        m.无尽试炼玩法按钮 = new List<Button> { Build.Button("挑战", 无尽), Build.Button("Button2", 无尽), Build.Button("重置", 无尽) };
        m.无尽试炼文本 = new List<TMPro.TextMeshProUGUI> { Build.Tmp("当前层", 无尽), Build.Tmp("最高层", 无尽) };

        var 对 = 面板("对战玩法面板");
        m.对战玩法面板 = 对.gameObject;
        m.对战玩法按钮 = new List<Button> { Build.Button("Button1", 对, "玩家单人"), Build.Button("Button2", 对, "人机单人"),
            Build.Button("Button3", 对, "玩家小队"), Build.Button("Button4", 对, "人机小队"),
            标签按钮("血量设置", 对), 标签按钮("时间设置", 对), 标签按钮("人机难度", 对) };

        // 强者挑战: difficulty, start, reset, then one target per fighter of the ninja pool, named as
        // the pool names it (the loading screen looks the target up by that name).
        var 强 = 面板("强者挑战面板");
        m.强者挑战面板 = 强.gameObject;
        var 难度 = Build.Button("难度选择", 强, "普通");
        m.强者难度文本 = 难度.GetComponentInChildren<Text>(true);
        m.强者挑战按钮 = new List<Button> { 难度, Build.Button("开始挑战", 强), Build.Button("重置选择", 强) };
        m.强者挑战按钮.AddRange(数据资源.角色池("忍者池").角色信息.TakeWhile(e => e.图标名称 != "暂无").Select(e => Build.Button(e.图标名称, 强)));

        var 联 = 面板("联动界面面板");
        m.联动界面面板 = 联.gameObject;
        m.联动界面按钮 = 按钮组(联, "0 奶龙(1金币)", "1 呆毛王(100金币)", "2 呆毛王(广告)", "3 朗枪(50金币)", "4 朗枪(广告)",
            "5 贝利亚(80金币)", "6 贝利亚(广告)", "7 虚白(100金币)", "8 虚白(广告)", "61 谱尼(80金币)", "62 谱尼(广告)",
            "71 五条悟(150金币)", "72 五条悟(广告)", "81 索伦森(100金币)", "82 索伦森(广告)");
        var 商 = 面板("商店界面面板");
        m.商店界面面板 = 商.gameObject;
        m.商店界面按钮 = 按钮组(商, "11 须佐佐助(50金币)", "12 须佐佐助(广告)", "21 解斑(150金币)", "22 解斑(广告)", "31 桃式(200金币)", "32 桃式(广告)");

        // 抽奖: the results (ten, then the single one) show on a black screen, closed by 抽奖返回.
        var 抽 = 面板("抽奖界面面板");
        m.抽奖界面面板 = 抽.gameObject;
        m.抽奖计数文本 = Build.Text("抽奖计数", 抽);
        m.抽奖黑底 = Build.Ui("抽奖黑底", 抽, false);
        var 黑 = m.抽奖黑底.transform;
        m.抽奖动画 = Build.Ui<Animator>("抽奖动画", 黑);
        m.抽奖动画.runtimeAnimatorController = Build.Controller("抽奖", 1f, "空闲", "抽奖动画", "抽奖动画十连");
        m.十连面板 = Build.Ui("十连面板", 黑, false);
        m.单抽面板 = Build.Ui("单抽面板", 黑, false);
        m.抽奖图标 = new List<Image>();
        m.抽奖文本 = new List<Text>();
        for (int i = 0; i < 11; i++)
        {
            var 奖品 = Build.Ui<Image>("奖品" + (i < 10 ? i + 1 : 1), (i < 10 ? m.十连面板 : m.单抽面板).transform);
            m.抽奖图标.Add(奖品);
            m.抽奖文本.Add(Build.Text("文本", 奖品.transform));
        }
        m.抽奖界面按钮 = new List<Button> { Build.Button("单抽按钮", 抽), Build.Button("十连按钮", 抽), Build.Button("抽奖返回", 黑) };
        m.抽奖分享图 = Build.Ui("抽奖分享图", 抽, false);
        m.抽奖分享图次数文本 = Build.Text("抽奖分享图次数", m.抽奖分享图.transform);
        m.抽奖池信息 = 数据资源.抽奖池();

        var 奖 = 面板("奖励界面面板");
        m.奖励界面面板 = 奖.gameObject;
        m.兑换码输入文本 = Build.Text("兑换码输入", 奖);
        m.兑换码按钮 = Build.Button("兑换码", 奖, "兑换");
        m.播放广告按钮 = Build.Button("播放广告", 奖, "看广告得金币");

        var 设 = 面板("设置面板");
        m.设置面板 = 设.gameObject;
        m.背景音量进度条 = Build.Ui<Slider>("背景音量", 设);
        m.音效音量进度条 = Build.Ui<Slider>("音效音量", 设);
        m.动态模糊开关 = Build.Ui<Toggle>("动态模糊", 设);
        m.屏幕抖动开关 = Build.Ui<Toggle>("屏幕抖动", 设);
    }

    /// <summary>A button whose label (named Text, as a plain button's is) is a TextMeshPro text.</summary>
    static Button 标签按钮(string 名, Transform 父)
    {
        var b = Build.TmpButton(名, 父);
        b.GetComponentInChildren<TMPro.TextMeshProUGUI>(true).name = "Text";
        return b;
    }

    /// <summary>Buttons named by the first word of each "name label".</summary>
    static List<Button> 按钮组(Transform 父, params string[] 名与标签) =>
        名与标签.Select(s => Build.Button(s.Split(' ')[0], 父, s.Substring(s.IndexOf(' ') + 1))).ToList();
}

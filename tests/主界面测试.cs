/*
 * Drives the start screen and main menu through the 玩家 helpers. Each test begins with 开始, sends 做
 * command strings (click, wait, type, set), then checks the active scene, shown objects, label
 * texts and the fields of 全局 and 玩法. Some tests write those fields directly before a click, so the
 * panel shows the planted coins, floors or draw counts when it opens. The save tests keep the
 * value 开始 returns and pass it to a second 开始, then check that the values came back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static 玩家;

/// <summary>The start (开始界面 → 主界面) and the main menu's jobs, played through host/'s scenes.</summary>
public class 主界面测试
{
    [Fact]
    public void 开始进入主界面_点设置显示设置面板()
    {
        开始();
        Assert.Equal("主界面", Engine.ActiveSceneName);
        // 全局's object sits in the DontDestroyOnLoad scene, so it outlives the load of 主界面 and
        // every later scene.
        Assert.Equal("DontDestroyOnLoad", 全局.gameObject.scene.name);
        Assert.True(显示("主界面") && !显示("设置面板"));
        做("click 设置");
        Assert.True(显示("设置面板"));
    }

    [Fact]
    public void 图鉴与按键修改_进入没有脚本的场景并报出()
    {
        开始();
        // The wait lets the scene load; the check then looks for the log line naming the scene,
        // not for anything on screen.
        做("click 图鉴", "wait 1");
        Assert.Equal("图鉴", Engine.ActiveSceneName);
        Assert.Contains("图鉴: src/ holds no script for this scene", 日志);
        // A second 开始 brings the menu back, since the first click left 主界面.
        开始();
        做("click 按键修改", "wait 1");
        Assert.Contains("按键修改: src/ holds no script for this scene", 日志);
    }

    [Fact]
    public void 忍界大战_难度循环_双人挑战进选人()
    {
        开始();
        做("click 忍界大战");
        Assert.Equal("100%", 文本("忍界大战面板/难度选择/Text"));
        // The difficulty cycles 100% → 150% → 200% → 300% → 100%, so four clicks end where the
        // panel opened.
        foreach (var 难度 in new[] { "150%", "200%", "300%", "100%" })
        {
            做("click 忍界大战面板/难度选择");
            Assert.Equal(难度, 文本("忍界大战面板/难度选择/Text"));
        }
        做("click 忍界大战面板/Button2", "wait 1");
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        Assert.True(全局.玩法模式 == "忍界大战" && 全局.是否有2p选人 && 全局.忍战是否双人挑战 && !全局.是否小队模式);
    }

    [Fact]
    public void 无尽试炼_显示层数_重置存档_挑战进选人()
    {
        开始();
        // Written before the panel opens, so it shows them: 37 becomes "37/200层".
        玩法.无尽试炼当前层 = 37;
        玩法.无尽试炼最高层 = 40;
        玩法.无尽试炼小祝福[2] = 3;
        做("click 无尽试炼");
        Assert.Equal("37/200层", 文本("当前层"));
        Assert.Equal("40层", 文本("最高层"));
        // 重置 puts the floor back to 1 and clears the small blessings; the best floor stays, as the
        // save test shows with 40.
        做("click 重置");
        Assert.Equal("1/200层", 文本("当前层"));
        Assert.Equal(0, 玩法.无尽试炼小祝福[2]);
        做("click 挑战", "wait 1");
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        Assert.Equal("无尽试炼", 全局.玩法模式);
    }

    [Fact]
    public void 对战_血量时间难度循环_人机小队进选人()
    {
        开始();
        做("click 对战");
        // Each button cycles its own list, and each row continues from the previous value: three
        // clicks of 血量设置 go 150%, 300%, back to 100%.
        foreach (var (按钮, 值) in new[] { ("血量设置", "150%"), ("血量设置", "300%"), ("血量设置", "100%"),
            ("时间设置", "120S"), ("时间设置", "180S"), ("时间设置", "999S"), ("时间设置", "60S"),
            ("人机难度", "一般"), ("人机难度", "困难"), ("人机难度", "简单") })
        {
            做("click " + 按钮);
            Assert.Equal(值, 文本(按钮 + "/Text"));
        }
        // Reopening the panel must not add its listeners again: one click is one step.
        做("click 返回", "click 对战", "click 血量设置");
        // 150% is one step from 100%; listeners added twice would have moved it two steps, to
        // 300%.
        Assert.Equal("150%", 文本("血量设置/Text"));
        做("click 对战玩法面板/Button4", "wait 1");
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        Assert.True(全局.玩法模式细分 == "人机小队" && 全局.是否小队模式 && 全局.是否对战人机 && 全局.是否有2p选人);
    }

    [Fact]
    public void 强者挑战_无目标拒绝开始_选目标与难度后进选人()
    {
        开始();
        // With no target chosen, the start is refused with a prompt and the menu stays on 主界面.
        做("click 强者挑战", "click 开始挑战", "wait 1");
        Assert.Equal("请先选择挑战目标哦~", 文本("提示文本"));
        Assert.Equal("主界面", Engine.ActiveSceneName);
        做("click 强者挑战面板/难度选择");
        Assert.Equal("困难", 全局.强者挑战难度);
        Assert.Equal("困难", 文本("强者挑战面板/难度选择/Text"));
        // 重置选择 puts the target back to "暂无"; 虎皮 has index 4, the slot 强者挑战最高分 uses for it.
        做("click 虎皮", "click 重置选择");
        Assert.Equal("暂无", 全局.强者挑战目标);
        做("click 虎皮");
        Assert.Equal(("虎皮", 4), (全局.强者挑战目标, 全局.强者挑战目标序号));
        做("click 开始挑战", "wait 1");
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        Assert.Equal("强者挑战", 全局.玩法模式);
    }

    [Fact]
    public void 联动兑换_扣金币解锁并存档_不足或已解锁被拒()
    {
        开始();
        // With no coins, item 0 is refused and 奶龙 stays locked.
        做("click 联动", "click 0");
        Assert.Equal("金币不足or已解锁!", 文本("提示文本"));
        Assert.False(全局.是否解锁奶龙);
        // 160 coins, and item 71 leaves 10, so it costs 150; the second click is refused because
        // 五条 is already unlocked, and the coins stay at 10.
        全局.金币数量 = 160;
        做("click 71");
        Assert.Equal(("10", true), (文本("金币数量"), 全局.是否解锁五条));
        做("click 71");
        Assert.Equal("金币不足or已解锁!", 文本("提示文本"));
        Assert.Equal(10, 全局.金币数量);
    }

    [Fact]
    public void 商店兑换_扣金币解锁_不足被拒()
    {
        开始();
        // 60 coins less item 11 leaves 10, so item 31 then finds too few coins.
        全局.金币数量 = 60;
        做("click 商店", "click 11");
        Assert.Equal(10, 全局.金币数量);
        Assert.True(全局.是否解锁新骨架);
        做("click 31");
        Assert.Equal("金币不足or已解锁!", 文本("提示文本"));
        Assert.False(全局.是否解锁桃式);
    }

    [Fact]
    public void 广告按钮_广告替身不给奖励()
    {
        开始();
        // The ad button and the other ad-reward buttons pass through several panels, and none of
        // them grants coins or unlocks.
        做("click 奖励", "click 播放广告", "click 返回", "click 联动", "click 2", "click 返回", "click 商店", "click 12");
        Assert.Equal(0, 全局.金币数量);
        Assert.False(全局.是否解锁呆毛 || 全局.是否解锁新骨架);
        // The reward path itself, as a watched ad would take it.
        BridgeCore.TestGrantsNextReward = true;
        // With TestGrantsNextReward set, one watched ad adds 20 coins.
        做("click 返回", "click 奖励", "click 播放广告");
        Assert.Equal("20", 文本("金币数量"));
    }

    [Fact]
    public void 抽奖_单抽不足被拒_十连扣五十并按结果加金币()
    {
        开始();
        // 4 coins are too few for a single draw, which costs 5 (the jackpot test goes from 10
        // coins to 5).
        全局.金币数量 = 4;
        做("click 抽奖", "click 单抽按钮");
        Assert.Equal("金币不足!", 文本("提示文本"));
        全局.金币数量 = 50;
        做("click 十连按钮");
        Assert.Equal(0, 全局.金币数量);
        做("wait 2");
        // The wait lets the ten prizes show; each non-jackpot label reads "+N".
        var 结果 = Enumerable.Range(1, 10).Select(i => 文本($"十连面板/奖品{i}/文本")).ToList();
        Assert.True(显示("十连面板"));
        // The first jackpot unlocks 五条悟, a later one gives 100 coins.
        int 大奖 = 结果.Count(r => r == "本期大奖！");
        int 应得 = 结果.Where(r => r != "本期大奖！").Sum(r => int.Parse(r.Substring(r.IndexOf('+') + 1))) + 100 * System.Math.Max(0, 大奖 - 1);
        Assert.Equal(应得, 全局.金币数量);
        Assert.Equal(应得.ToString(), 文本("金币数量"));
        // The count label is checked only without a jackpot, because a jackpot resets the count.
        if (大奖 == 0) Assert.Equal("共抽取10次", 文本("抽奖计数"));
        做("click 抽奖返回");
        Assert.False(显示("抽奖黑底"));
    }

    [Fact]
    public void 抽奖大奖_第一百抽必中_先解锁五条后给一百金币_计数归零()
    {
        开始();
        全局.金币数量 = 10;
        // 99 makes the next draw the 100th, which always wins the jackpot.
        全局.抽奖当前次数 = 99;
        做("click 抽奖", "click 单抽按钮", "wait 1");
        Assert.Equal("本期大奖！", 文本("单抽面板/奖品1/文本"));
        Assert.True(全局.是否解锁五条);
        // The count goes back to 0, 抽奖出来次数 records 100, and 10 coins less the 5-coin draw leave 5.
        Assert.Equal((0, 100, 5), (全局.抽奖当前次数, 全局.抽奖出来次数, 全局.金币数量));
        Assert.True(显示("抽奖分享图"));
        Assert.Equal("共抽取100次", 文本("抽奖分享图次数"));
        做("click 抽奖返回");
        Assert.False(显示("抽奖分享图") || 显示("单抽面板"));
        // Second jackpot, with 五条 already unlocked: 5 − 5 + 100 = 100 coins.
        全局.抽奖当前次数 = 99;
        做("click 单抽按钮", "wait 1");
        Assert.Equal(100, 全局.金币数量);
    }

    [Fact]
    public void 兑换码_错码被拒_来财码只兑一次_新年码解锁熊猫()
    {
        开始();
        // "type" fills the input field; an unknown code is refused.
        做("click 奖励", "type 兑换码输入 虫虫助手", "click 兑换码");
        Assert.Equal("兑换码错误or已解锁!", 文本("提示文本"));
        // The first redeem gives 300 coins; the second click of the same code is refused.
        做("type 兑换码输入 虫虫助手来财", "click 兑换码", "click 兑换码");
        Assert.Equal(300, 全局.金币数量);
        Assert.Equal("兑换码错误or已解锁!", 文本("提示文本"));
        做("type 兑换码输入 虫虫助手新年", "click 兑换码");
        Assert.True(全局.是否解锁新春熊猫);
    }

    [Fact]
    public void 设置_滑条开关关面板时存下_重启后读回()
    {
        var 存档 = 开始();
        // The values are saved when 返回 closes the panel, and the restart on that save reads them
        // back; 动态模糊 was untouched and stays true.
        做("click 设置", "set 背景音量 0.3", "set 音效音量 0.6", "set 屏幕抖动 false", "click 返回");
        开始(存档);
        Assert.Equal((0.3f, 0.6f, false, true), (全局.背景音量, 全局.音效音量, 全局.是否屏幕抖动, 全局.是否动态模糊));
        做("click 设置");
        Assert.Equal(0.3f, 物体("背景音量").GetComponent<Slider>().value);
        Assert.False(物体("屏幕抖动").GetComponent<Toggle>().isOn);
    }

    [Fact]
    public void 显示键位_再点隐藏()
    {
        开始();
        // The same button shows the key panel, then hides it.
        做("click 显示键位");
        Assert.True(显示("键位说明面板"));
        做("click 显示键位");
        Assert.False(显示("键位说明面板"));
    }

    [Fact]
    public void 存档_金币解锁与无尽层数跨重启还在()
    {
        var 存档 = 开始();
        全局.金币数量 = 100;
        玩法.无尽试炼当前层 = 37;
        玩法.无尽试炼最高层 = 40;
        // Item 5 takes 80 of the 100 coins and leaves 20; 重置 sets the floor to 1 and keeps the
        // best floor of 40, and all of it outlives the restart.
        做("click 联动", "click 5", "click 返回", "click 无尽试炼", "click 重置");
        开始(存档);
        Assert.Equal(("20", true), (文本("金币数量"), 全局.是否解锁贝利亚));
        Assert.Equal((1, 40), (玩法.无尽试炼当前层, 玩法.无尽试炼最高层));
    }
}

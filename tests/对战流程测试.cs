using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;
using static 战斗;

/// <summary>
/// The battle flow (issue 6): matches played from the start as a player would (menus, select,
/// loading, battle, result and the way back), then the rules: spawn and settlement by mode, input
/// routing, AI difficulty, scrolls and summons, 替身 and 奥义.
/// </summary>
public class 对战流程测试
{
    static 战斗通用事件 战 => 战斗通用事件.Instance;

    /// <summary>From the main menu through select (1P and, if 2P picks, 2P: fighter, scroll, summon) and loading into the battle.</summary>
    static void 进战斗(string 菜单, string 己方 = "6 0 1", string 敌方 = null)
    {
        开始();
        做(菜单.Split(',').Select(s => s.Trim()).Append("wait 1").ToArray());
        void 选(string 三项) { var p = 三项.Split(' '); 做("click 忍者", "click " + p[0], "click 秘卷", "click " + p[1], "click 通灵", "click " + p[2]); }
        选(己方);
        if (敌方 != null) { 做("click 2P"); 选(敌方); }
        做("click 确认", "wait 3");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
        做("wait 3.5");
        Assert.Equal("通用战斗场景", Engine.ActiveSceneName);
    }

    [Fact]
    public void 探索()
    {
        进战斗("click 对战, click 人机难度, click 对战玩法面板/Button2", 敌方: "5 2 0");
        var (己, 敌) = (战.己方角色, 战.敌方角色);
        System.Console.WriteLine($"{己.角色名称} {敌.角色名称} {敌.GetComponent<人机控制脚本>().人机难度} {敌.GetComponent<人机控制脚本>().是否启用人机} {己.底座位置.position} {敌.底座位置.position}");
        做("drag 虚拟摇杆 100 0", "wait 0.3", "release 虚拟摇杆");
        System.Console.WriteLine($"{己.底座位置.position} {敌.底座位置.position} {敌.GetComponent<人机控制脚本>().人机状态} {敌.攻击状态}");
        for (int i = 0; i < 8; i++) {
        做("event 止水角色 攻击结束", "wait 0.25");
        System.Console.WriteLine($"{己.底座位置.position} {敌.底座位置.position} {敌.GetComponent<人机控制脚本>().人机状态} {敌.攻击状态} {敌.一技能冷却计时} {敌.二技能冷却计时}");
        }
        System.Console.WriteLine(string.Join("\n", 日志.TakeLast(20)));
    }
}

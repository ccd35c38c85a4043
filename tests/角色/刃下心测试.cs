using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>刃下心 in a battle: one of its moves, driven by its clip's animation events, lands on the enemy.</summary>
public class 刃下心测试
{
    [Fact]
    public void 一技能_雷切突进_打中敌方()
    {
        var (我, 敌) = 对战("刃下心", "一式");
        敌.底座位置.position = 我.底座位置.position + new Vector3(3 * 我.攻击方向.x, 0, 0);
        做("wait 0.1");
        int 血量 = 敌.当前血量;
        我.使用一技能();
        做("wait 0.05");
        事件(我, 1, 21);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 血量);
        Assert.DoesNotContain(日志, l => l.Contains("刃下心") && (l.Contains("Exception") || l.Contains("could not be found")));
    }

    [Fact]
    public void 防御成功后普攻防反_再次防御_仍能防御成功()
    {
        var (我, 敌) = 对战("刃下心", "一式");
        做("wait 0.1");
        for (int 次 = 0; 次 < 2; 次++)
        {
            (我.当前奥义点数, 我.奥义冷却计时) = (1, 0);
            我.使用奥义();
            做("wait 0.05");
            事件(我, 1);
            战斗.攻击框(敌, 我.底座位置.position);
            战斗.落下();
            Assert.Equal("防御成功", 我.攻击状态);
            我.使用普攻();
            做("wait 0.15");
            Assert.Equal("普攻防反", 我.攻击状态);
            做("event 刃下心角色 攻击结束", "wait 0.05");
        }
    }

    /// <summary>The clip's A动画事件 keyframes, in order, a frame apart.</summary>
    static void 事件(Character 角色, params int[] 帧)
    {
        foreach (var f in 帧)
        {
            角色.gameObject.SendMessage("A动画事件", f);
            做("wait 0.02");
        }
    }
}

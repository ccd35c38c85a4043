using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>桃式 in a battle: one of its moves, driven by its clip's animation events, lands on the enemy.</summary>
public class 桃式测试
{
    [Fact]
    public void 二技能接普攻_二段抓取_打中敌方()
    {
        var (我, 敌) = 对战("桃式", "一式");
        敌.底座位置.position = 我.底座位置.position + new Vector3(2 * 我.攻击方向.x, 0, 0);
        做("wait 0.1");
        int 血量 = 敌.当前血量;
        进二技能2段(我);
        Assert.Equal("二技能2段", 我.当前动画名);
        事件(我, 1, 2, 3, 4, 5);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 血量);
        Assert.DoesNotContain(日志, l => l.Contains("桃式") && (l.Contains("Exception") || l.Contains("could not be found")));
    }

    [Fact]
    public void 二技能2段_最后一跳的落地帧_落回底座()
    {
        var (我, _) = 对战("桃式", "一式");
        做("wait 0.1");
        进二技能2段(我);
        事件(我, 1, 2, 3, 81);
        做("wait 0.3");
        我.gameObject.SendMessage("A动画事件", 82);
        Assert.False(我.是否跳跃);
        Assert.Equal(我.底座位置.position.y, 我.角色位置.position.y);
    }

    /// <summary>Skill two, then a basic attack off its first stage: the second stage.</summary>
    static void 进二技能2段(Character 我)
    {
        我.使用二技能();
        做("wait 0.05");
        事件(我, 0, 1);
        我.gameObject.SendMessage("普攻下一段可接", 1);
        我.使用普攻();
        做("wait 0.05");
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

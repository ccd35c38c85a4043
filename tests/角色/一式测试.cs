using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>一式 in a battle: one of its moves, driven by its clip's animation events, lands on the enemy.</summary>
public class 一式测试
{
    [Fact]
    public void 普攻五段_砸地_打中敌方并留下地坑()
    {
        var (我, 敌) = 对战("一式", "刃下心");
        敌.底座位置.position = 我.底座位置.position + new Vector3(2 * 我.攻击方向.x, 0, 0);
        做("wait 0.1");
        int 血量 = 敌.当前血量;
        我.使用普攻();
        做("wait 0.05");
        我.gameObject.SendMessage("普攻下一段可接", 1);
        我.gameObject.SendMessage("前摇组合技可接", 1);
        我.使用普攻();
        做("wait 0.05");
        Assert.Equal("普攻5段", 我.当前动画名);
        事件(我, 4);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 血量);
        Assert.Contains(Object.FindObjectsOfType<纯特效脚本>(), e => e.name == "一式砸地坑(Clone)");
        Assert.DoesNotContain(日志, l => l.Contains("一式") && (l.Contains("Exception") || l.Contains("could not be found")));
    }

    [Fact]
    public void 普攻四段接二技能_二技能2段_获得一级霸体()
    {
        var (我, _) = 对战("一式", "刃下心");
        做("wait 0.1");
        我.使用普攻();
        for (int i = 0; i < 3; i++)
        {
            做("wait 0.05");
            我.gameObject.SendMessage("普攻下一段可接", 1);
            我.使用普攻();
        }
        做("wait 0.05");
        我.gameObject.SendMessage("前摇组合技可接", 1);
        我.使用二技能();
        做("wait 0.05");
        Assert.Equal("二技能2段", 我.当前动画名);
        Assert.Equal(1, 我.霸体等级);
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

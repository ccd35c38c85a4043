using UnityEngine;
using Xunit;

/// <summary>有马: the 奥义 button guards (防御); 一技能 in the guard's window starts the ultimate, whose grab lands.</summary>
public class 有马测试
{
    [Fact]
    public void 防御中接一技能进入奥义_抓取打中敌人()
    {
        var (我, 敌) = 玩家.对战("有马");
        敌.底座位置.position = 我.底座位置.position + new Vector3(4, 0, 0);
        我.当前奥义点数 = 4;
        我.使用奥义();
        玩家.做("wait 0.05", "event 有马角色 A动画事件 1");
        Assert.Equal("防御", 我.攻击状态);
        我.使用一技能();
        Assert.Equal("奥义", 我.攻击状态);
        玩家.做("wait 0.05");
        foreach (var f in new[] { 1, 2, 3 }) 玩家.做($"event 有马角色 A动画事件 {f}", "wait 0.05");
        Assert.True(敌.当前血量 < 10000);
        Assert.Equal("抓取", 敌.受击状态);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

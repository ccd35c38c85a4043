using UnityEngine;
using Xunit;

/// <summary>黑呆毛: 一技能1段's slashes land (its effect clips have no script of their own: the fighter spawns the hits).</summary>
public class 黑呆毛测试
{
    [Fact]
    public void 一技能1段打中敌人()
    {
        var (我, 敌) = 玩家.对战("黑呆毛");
        敌.底座位置.position = 我.底座位置.position + new Vector3(6, 0, 0);
        我.使用一技能();
        玩家.做("wait 0.05");
        foreach (var f in new[] { 1, 21, 22, 3, 4 }) 玩家.做($"event 黑呆毛角色 A动画事件 {f}", "wait 0.03");
        Assert.True(敌.当前血量 < 10000);
        Assert.NotEqual("无", 敌.受击状态);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

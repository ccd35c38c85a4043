using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>百战水 in a practice battle: the kunai of his first skill (百战水技能) lands, marks and pulls him in.</summary>
public class 百战水测试
{
    [Fact]
    public void 一技能_苦无命中假人_掉血标记并转二段()
    {
        var (百战水, 敌) = 对战("百战水");
        敌.底座位置.position = 百战水.底座位置.position + new Vector3(4, 0, 0);
        百战水.使用一技能();
        做("wait 0.05", "event 百战水角色 A动画事件 0");
        Object.FindObjectsOfType<百战水技能>().Single().SendMessage("B动画事件", 0);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.Same(敌, ((百战水)百战水).飞雷神);
        Assert.Equal("一技能2", 百战水.攻击状态);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>红面具 in a practice battle (no effect script of his own): his first skill's dash cut lands.</summary>
public class 红面具测试
{
    [Fact]
    public void 一技能_冲刺斩命中假人_掉血()
    {
        var (红面具, 敌) = 对战("红面具");
        敌.底座位置.position = 红面具.底座位置.position + new Vector3(3, 0, 0);
        红面具.使用一技能();
        做("wait 0.05", "event 红面具角色 A动画事件 1", "wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

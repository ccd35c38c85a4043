using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>骨王 in a practice battle: the storm of his second skill (骨王特效脚本) lands.</summary>
public class 骨王测试
{
    [Fact]
    public void 二技能_风暴命中假人_掉血()
    {
        var (骨王, 敌) = 对战("骨王");
        敌.底座位置.position = 骨王.底座位置.position + new Vector3(4, 0, 0);
        骨王.使用二技能();
        做("wait 0.05", "event 骨王角色 A动画事件 2");
        var 风暴 = Object.FindObjectsOfType<骨王特效脚本>().Single();
        风暴.SendMessage("B动画事件", 0);
        风暴.SendMessage("B动画事件", 2);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

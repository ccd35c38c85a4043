using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>死二 in a practice battle: the kunai of his second basic attack (死二特效脚本) lands and marks.</summary>
public class 死二测试
{
    [Fact]
    public void 普攻二段_苦无命中假人_掉血并留下飞雷神标记()
    {
        var (死二, 敌) = 对战("死二");
        敌.底座位置.position = 死二.底座位置.position + new Vector3(4, 0, 0);
        死二.使用普攻();
        做("wait 0.05", "event 死二角色 普攻下一段可接 1");
        死二.使用普攻();
        做("wait 0.05", "event 死二角色 A动画事件 2");
        var 苦无 = Object.FindObjectsOfType<死二特效脚本>().Single();
        苦无.SendMessage("B动画事件", 1);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.Same(敌, ((死二)死二).普攻标记敌方);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

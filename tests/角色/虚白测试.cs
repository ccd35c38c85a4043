using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>虚白 in a practice battle: the blade of his first skill (虚白一技能) lands and locks its target.</summary>
public class 虚白测试
{
    [Fact]
    public void 一技能_飞刀命中假人_掉血并锁定目标()
    {
        var (虚白, 敌) = 对战("虚白");
        敌.底座位置.position = 虚白.底座位置.position + new Vector3(4, 0, 0);
        虚白.使用一技能();
        做("wait 0.05", "event 虚白角色 Skill1");
        Object.FindObjectsOfType<虚白一技能>().Single().SendMessage("攻击1");
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.Same(敌, ((虚白)虚白).z1);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

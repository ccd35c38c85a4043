using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>赤瞳 in a practice battle: the sword wave of her first skill (赤瞳特效脚本) lands.</summary>
public class 赤瞳测试
{
    [Fact]
    public void 一技能_剑气命中假人_掉血()
    {
        var (赤瞳, 敌) = 对战("赤瞳");
        敌.底座位置.position = 赤瞳.底座位置.position + new Vector3(4, 0, 0);
        赤瞳.使用一技能();
        做("wait 0.05", "event 赤瞳角色 A动画事件 3");
        var 剑气 = Object.FindObjectsOfType<赤瞳特效脚本>().Single();
        Assert.Equal("一技能剑气特效", 剑气.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name);
        剑气.SendMessage("B动画事件", 1);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }

    [Fact]
    public void 奥义解放后一技能_强化一技能_获得一级霸体()
    {
        var (赤瞳, _) = 对战("赤瞳");
        (赤瞳.当前奥义点数, 赤瞳.当前能量) = (4, 100);
        赤瞳.使用奥义();
        做("wait 0.05", "event 赤瞳角色 A动画事件 2", "wait 0.1", "event 赤瞳角色 攻击结束", "wait 0.1");
        赤瞳.使用一技能();
        做("wait 0.05");
        Assert.Equal("一技能强化", 赤瞳.当前动画名);
        Assert.Equal(1, 赤瞳.霸体等级);
    }
}

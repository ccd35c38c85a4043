using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>紫狗 in a practice battle: the black flame of his second skill (紫狗特效脚本) lands.</summary>
public class 紫狗测试
{
    [Fact]
    public void 二技能_黑炎命中假人_掉血()
    {
        var (紫狗, 敌) = 对战("紫狗");
        敌.底座位置.position = 紫狗.底座位置.position + new Vector3(4, 0, 0);
        紫狗.使用二技能();
        做("wait 0.05", "event 紫狗角色 A动画事件 1");
        var 黑炎 = Object.FindObjectsOfType<紫狗特效脚本>().Single();
        Assert.Equal("二技能生成", 黑炎.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name);
        黑炎.SendMessage("B动画事件", 12);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 敌.总血量);
        Assert.DoesNotContain(日志, l => l.Contains("Exception"));
    }
}

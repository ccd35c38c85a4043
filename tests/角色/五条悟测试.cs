/*
 * Checks 五条悟's ultimate in a practice battle. Animation events 1 and 2 must land its grab, and
 * event 3 spawns the single 创立柱间特效脚本 effect, whose B动画事件 frames 1 to 4 must lower health further.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>五条悟: the ultimate's grab lands, and its effect (创立柱间特效脚本, 奥义特效) lands the finishing hits.</summary>
public class 五条悟测试
{
    [Fact]
    public void 奥义抓取命中后_奥义特效的攻击框打中敌人()
    {
        var (我, 敌) = 玩家.对战("五条悟");
        敌.底座位置.position = 我.底座位置.position + new Vector3(3, 0, 0);
        我.当前奥义点数 = 4;
        我.使用奥义();
        玩家.做("wait 0.05", "event 五条悟角色 A动画事件 1", "event 五条悟角色 A动画事件 2", "wait 0.05");
        Assert.True(敌.当前血量 < 10000);
        玩家.做("event 五条悟角色 A动画事件 3", "wait 0.02");
        var 特效 = Object.FindObjectsOfType<创立柱间特效脚本>().Single();
        Assert.Equal("奥义特效", 特效.当前动画名);
        // Health is read after the grab, so only the effect's own hits count.
        int 血量 = 敌.当前血量;
        for (int f = 1; f <= 4; f++) { 特效.SendMessage("B动画事件", f); 玩家.做("wait 0.03"); }
        Assert.True(敌.当前血量 < 血量);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

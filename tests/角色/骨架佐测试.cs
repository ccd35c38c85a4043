/*
 * Spawns 骨架佐's skill-two blade with animation event 1 and steps it through B动画事件 frames 0, 11, 12
 * and 13. The enemy 4 units ahead must drop below 10000 health.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>骨架佐: 二技能 raises its blade (骨架佐特效脚本, 二技能生成), whose hit boxes land.</summary>
public class 骨架佐测试
{
    [Fact]
    public void 二技能生成_特效脚本的攻击框打中敌人()
    {
        var (我, 敌) = 玩家.对战("骨架佐");
        敌.底座位置.position = 我.底座位置.position + new Vector3(4, 0, 0);
        我.使用二技能();
        玩家.做("wait 0.05", "event 骨架佐角色 A动画事件 1", "wait 0.02");
        var 刀 = Object.FindObjectsOfType<骨架佐特效脚本>().Single();
        Assert.Equal("二技能生成", 刀.当前动画名);
        foreach (var f in new[] { 0, 11, 12, 13 }) { 刀.SendMessage("B动画事件", f); 玩家.做("wait 0.03"); }
        Assert.True(敌.当前血量 < 10000);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

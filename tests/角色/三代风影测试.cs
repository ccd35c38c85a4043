using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// 三代风影: 二技能 raises the iron-sand thorn (三代风影特效脚本, 风影刺出现) ahead, whose grab and hit land;
/// 奥义's summoned iron sand runs on into its drill when the summon clip ends, and the drill's hits land.
/// </summary>
public class 三代风影测试
{
    [Fact]
    public void 二技能的刺_特效脚本的抓取框和攻击框打中敌人()
    {
        var (我, 敌) = 玩家.对战("三代风影");
        我.暴击率 = -1;   // no crit: the hit is its plain damage
        敌.底座位置.position = 我.底座位置.position + new Vector3(12, 0, 0);
        我.使用二技能();
        玩家.做("wait 0.05", "event 三代风影角色 A动画事件 0", "wait 0.02");
        var 刺 = Object.FindObjectsOfType<三代风影特效脚本>().Single();
        Assert.Equal("风影刺出现", 刺.当前动画名);
        刺.SendMessage("B动画事件", 0);
        玩家.做("wait 0.03");
        Assert.Equal(10000 - 300, 敌.当前血量);
        Assert.True(((三代风影)我).三代风影刺是否抓取命中);
        刺.SendMessage("B动画事件", 1);
        玩家.做("wait 0.03");
        Assert.True(敌.当前血量 < 10000 - 300);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }

    [Fact]
    public void 奥义的砂铁_召唤片段结束转入砂铁钻_打中敌人()
    {
        var (我, 敌) = 玩家.对战("三代风影", "承太郎");
        敌.底座位置.position = 我.底座位置.position + new Vector3(8, 0, 0);
        我.当前奥义点数 = 4;
        我.使用奥义();
        玩家.做("wait 0.05", "event 三代风影角色 A动画事件 0", "wait 1.5");
        var 砂铁 = Object.FindObjectsOfType<三代风影特效脚本>().Single();
        Assert.Equal("三代风影大招砂铁钻", 砂铁.当前动画名);
        for (int f = 0; f <= 8; f++) { 砂铁.SendMessage("B动画事件", f); 玩家.做("wait 0.03"); }
        Assert.True(敌.当前血量 < 10000);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

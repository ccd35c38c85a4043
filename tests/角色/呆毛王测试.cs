using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>呆毛王: its pool entry plays the 承太郎 class; 一技能 sends its wind, which carries 呆毛王特效脚本 and lands.</summary>
public class 呆毛王测试
{
    [Fact]
    public void 一技能的风_呆毛王特效脚本的攻击框打中敌人()
    {
        var (我, 敌) = 玩家.对战("呆毛王", "承太郎");
        Assert.IsType<承太郎>(我);
        敌.底座位置.position = 我.底座位置.position + new Vector3(5, 0, 0);
        我.当前能量 = 0;
        我.使用一技能();
        玩家.做("wait 0.05", "event 呆毛王角色 A动画事件 3", "wait 0.02");
        var 风 = Object.FindObjectsOfType<呆毛王特效脚本>().Single();
        Assert.Equal("一技能风", 风.当前动画名);
        int 血量 = 敌.当前血量;
        for (int f = 1; f <= 3; f++) { 风.SendMessage("B动画事件", f); 玩家.做("wait 0.03"); }
        Assert.True(敌.当前血量 < 血量);
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

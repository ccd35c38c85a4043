using UnityEngine;
using Xunit;
using static 战斗;

/// <summary>The bosses with no class in src/ (白绝 and the like) play the plain Character: no moves, but they are hit and fall.</summary>
public class 占位角色测试
{
    [Fact]
    public void 白绝血量归零_倒下_显示胜利回主界面()
    {
        var (我, 白绝) = 玩家.对战("死二", "白绝");
        Assert.Equal(typeof(Character), 白绝.GetType());
        白绝.当前血量 = 1;
        攻击框(我, 白绝.底座位置.position);
        落下();
        Assert.True(白绝.是否死亡);
        Assert.Equal("胜利！", 玩家.文本("结算"));
        玩家.做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
        无错();
    }
}

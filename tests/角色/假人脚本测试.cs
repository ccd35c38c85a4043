using UnityEngine;
using Xunit;

/// <summary>The training dummy: its job is to be hit; a hit and a time stop reach it without faults.</summary>
public class 假人脚本测试
{
    [Fact]
    public void 假人被打中_掉血受击_时停冻住它()
    {
        var (我, 假人) = 玩家.对战("三代风影");
        Assert.IsType<假人脚本>(假人);
        假人.底座位置.position = 我.底座位置.position + new Vector3(3, 0, 0);
        我.使用普攻();
        玩家.做("wait 0.05", "event 三代风影角色 A动画事件 0", "wait 0.03");
        Assert.True(假人.当前血量 < 10000);
        Assert.Equal("僵直", 假人.受击状态);
        我.时停(0.5f);
        Assert.True(假人.是否时停);
        玩家.做("wait 0.1");
        Assert.DoesNotContain(玩家.日志, l => l.Contains("Exception"));
    }
}

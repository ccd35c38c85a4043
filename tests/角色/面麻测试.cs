using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>面麻 in a battle: one of its moves, driven by its clip's animation events, lands on the enemy.</summary>
public class 面麻测试
{
    [Fact]
    public void 奥义_特写特效回调出爆炸_爆炸命中敌方()
    {
        var (我, 敌) = 对战("面麻", "一式");
        敌.底座位置.position = 我.底座位置.position + new Vector3(2 * 我.攻击方向.x, 0, 0);
        做("wait 0.1");
        int 血量 = 敌.当前血量;
        我.当前奥义点数 = 4;
        我.使用奥义();
        做("wait 0.05");
        事件(我, 1, 2);
        var 特写 = Object.FindObjectsOfType<舍人技能特效脚本>().Single();
        特写.gameObject.SendMessage("B动画事件", 1);
        做("wait 0.05");
        var 爆炸 = Object.FindObjectsOfType<舍人技能特效脚本>().Single(e => e != 特写);
        Assert.Equal("奥义爆炸", 爆炸.GetComponent<Animator>().GetCurrentAnimatorClipInfo(0)[0].clip.name);
        敌.底座位置.position = 爆炸.transform.position;
        爆炸.gameObject.SendMessage("B动画事件", 1);
        做("wait 0.1");
        Assert.True(敌.当前血量 < 血量);
        Assert.DoesNotContain(日志, l => l.Contains("面麻") && (l.Contains("Exception") || l.Contains("could not be found")));
    }

    /// <summary>The clip's A动画事件 keyframes, in order, a frame apart.</summary>
    static void 事件(Character 角色, params int[] 帧)
    {
        foreach (var f in 帧)
        {
            角色.gameObject.SendMessage("A动画事件", f);
            做("wait 0.02");
        }
    }
}

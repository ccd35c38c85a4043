using UnityEngine;
using static 玩家;

/// <summary>
/// The battle tests' side: a 演练 battle of 死二 (1P, 己方) against 止水 (敌方, idle), handed over by the
/// lineup as the select screen hands it; the battle scene's flow spawns both and starts the battle.
/// </summary>
static class 战斗
{
    /// <summary>The battle, with the fighters walked to x = 己方x and 敌方x on the ground line; 通灵 is 1P's summon.</summary>
    public static (Character 己方, Character 敌方) 开战(float 己方x = 0, float 敌方x = 3, string 通灵 = null)
    {
        对战("死二", "止水", 通灵: 通灵, 帧数: 1);
        var 战 = 战斗通用事件.Instance;
        战.己方角色.底座位置.position = new Vector3(己方x, 地面, 0);
        战.敌方角色.底座位置.position = new Vector3(敌方x, 地面, 0);
        做("wait 0.02");
        return (战.己方角色, 战.敌方角色);
    }

    public const float 地面 = -3f;

    /// <summary>
    /// An attack box of a fighter's skill, at a place and for 0.2 s, as 生成攻击框 takes it: the
    /// reaction for each hit state: airborne 击飞 (空中受击2), standing 僵直 (地面受击2), downed 触地
    /// (地面受击1), grabbed with the mark 破抓 击飞 (空中受击1); damage 100 with no bonus, no knockback,
    /// pull, hit-stop or filter.
    /// </summary>
    public static GameObject 攻击框(Character 攻方, Vector2 位置, float[] 对空范围 = null, int 强度 = 1)
        => 攻方.生成攻击框(位置, "不跟随", new Vector2(4, 2), "测试", 攻方, 对空范围 ?? new[] { 0f, 20f }, 0.2f, 100, 强度, "暂无",
            "击飞", 6f, "空中受击2", "僵直", 0.5f, "地面受击2", "触地", 0.5f, "地面受击1", "击飞", 0.5f, "空中受击1", "破抓",
            "暂无", 0, 1, 0, 0, "暂无", 0, 0, 0, 0, 0, "暂无", 0, 0, "打击", 1);

    /// <summary>The frames that land a box (physics sends the trigger on the next frame).</summary>
    public static void 落下() => 做("wait 0.05");

    /// <summary>Nothing that ran logged an error or threw.</summary>
    public static void 无错() => Xunit.Assert.True(Engine.ErrorCount == 0, string.Join("\n", 日志));

    public static string 动画(Character c) => c.GetComponent<Animator>().GetCurrentAnimatorClipInfo(0)[0].clip.name;
}

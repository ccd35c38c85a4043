/*
 * Drives the game from a fresh start through step strings such as "click" and "wait" given to 做,
 * then checks the shared 全局 and 玩法 state, on-screen texts and the active or requested scene. The
 * tests cover the select screen, which fills the lineups and moves on when they are full, and the
 * loading scene. There, Endless Trial chests are bought, refreshed and doubled with gold before
 * the battle scene is requested.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;

/// <summary>The character select screen and the loading screen, reached from the start as a player would.</summary>
public class 选人与加载测试
{
    /// <summary>
    /// Looked up on every read, so after another 开始() it returns the script on the screen now
    /// loaded.
    /// </summary>
    static 选人界面脚本 选人 => 脚本<选人界面脚本>();
    /// <summary>
    /// Counts only direct children of 图标组 whose own active flag is set, so a child under an
    /// inactive parent still counts.
    /// </summary>
    static int 可见图标数 => 物体("图标组").transform.Cast<Transform>().Count(c => c.gameObject.activeSelf);

    [Fact]
    public void 单人_忍者秘卷通灵各选一个_确认进加载场景()
    {
        开始();
        var 全局前 = 全局;
        做("click 忍界大战", "click 忍界大战面板/Button1", "wait 1");
        // Same reference, not merely equal, so entering this mode keeps the existing 全局 object.
        Assert.Same(全局前, 全局);
        Assert.False(显示("2P") || 显示("敌方阵容面板") || 显示("己方阵容/忍者2"));
        做("click 3");
        Assert.Equal(3, 全局.己方阵容[0]);
        Assert.Equal("一式", 文本("1P角色名"));
        Assert.Equal("一式", 物体("1P立绘").GetComponent<Animator>().runtimeAnimatorController.name);
        做("click 秘卷", "click 0", "click 通灵", "click 2");
        // Back from the summons (9 icons) to the ninjas, the hidden icons are drawn and shown again.
        做("click 忍者");
        Assert.Equal(24, 可见图标数);
        做("click 确认");
        // In single play the first member's ninja, scroll and summon sit in slots 0, 3 and 6.
        Assert.Equal(new[] { 3, 0, 2 }, new[] { 全局.己方阵容[0], 全局.己方阵容[3], 全局.己方阵容[6] });
        Assert.Equal(预制体池.Instance.忍者池.角色信息[3].图标绑定对象, 全局.己方登场角色);
        做("wait 3");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
    }

    [Fact]
    public void 双人小队_全随机填满双方_二P手选_确认进加载场景()
    {
        开始();
        做("click 对战", "click 对战玩法面板/Button3", "wait 1", "click 己方阵容/全随机", "click 敌方阵容面板/全随机");
        // -1 marks an empty slot, so full random leaves no gap on either side.
        Assert.All(全局.己方阵容.Concat(全局.敌方阵容), i => Assert.NotEqual(-1, i));
        Assert.All(全局.敌方阵容.Take(3), i => Assert.Contains(i, 选人.可选忍者池));
        做("click 2P", "click 5");
        // A 2P click indexes the available pool: icon 5 stores 可选忍者池[5] in enemy slot 0.
        Assert.Equal(选人.可选忍者池[5], 全局.敌方阵容[0]);
        做("click 确认", "wait 3");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
    }

    [Fact]
    public void 阵容不足不能确认_双人报错_单人只记日志_退出回主界面()
    {
        开始();
        做("click 对战", "click 对战玩法面板/Button1", "wait 1", "click 0", "click 确认", "wait 3");
        Assert.Equal("上阵人数不足！", 文本("报错提示"));
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        开始();
        做("click 忍界大战", "click 忍界大战面板/Button1", "wait 1", "click 0", "click 确认", "wait 3");
        // Solo play only logs the message, with two exclamation marks, while versus shows one-mark
        // text in 报错提示. Neither leaves the select screen.
        Assert.Contains("上阵人数不足！！", 日志);
        Assert.Equal("选人界面", Engine.ActiveSceneName);
        做("click 退出", "wait 1");
        Assert.Equal("主界面", Engine.ActiveSceneName);
    }

    [Fact]
    public void 未解锁的忍者秘卷通灵不出现_解锁后出现()
    {
        开始();
        做("click 演练", "wait 1");
        Assert.Equal((24, 17, 9), (选人.可选忍者池.Count, 选人.可选秘卷池.Count, 选人.可选通灵池.Count));
        Assert.Equal(24, 可见图标数);
        Assert.DoesNotContain(20, 选人.可选忍者池);   // 五条悟
        做("click 通灵");
        Assert.Equal(9, 可见图标数);
        开始();
        // Set before entering 演练. Each unlock adds one to its pool: 24→25, 17→18, 9→10.
        全局.是否解锁五条 = 全局.是否解锁叉子 = 全局.是否解锁奶龙 = true;
        做("click 演练", "wait 1");
        Assert.Equal((25, 18, 10), (选人.可选忍者池.Count, 选人.可选秘卷池.Count, 选人.可选通灵池.Count));
        Assert.Contains(20, 选人.可选忍者池);
    }

    [Fact]
    public void 演练确认后直接要通用战斗场景()
    {
        开始();
        做("click 演练", "wait 1", "click 己方阵容/全随机", "click 敌方阵容面板/全随机", "click 确认", "wait 3");
        // Training skips the loading scene and asks for the battle scene directly.
        Assert.True(请求了("通用战斗场景"));
        Assert.False(请求了("战斗加载场景"));
    }

    [Fact]
    public void 无尽试炼_首层小祝福_刷新扣二_双倍扣十_选宝箱叠两层_再进战斗()
    {
        开始();
        全局.金币数量 = 20;
        做("click 无尽试炼", "click 挑战", "wait 1", "click 己方阵容/全随机", "click 确认", "wait 3");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
        var 小祝福 = 脚本<战斗加载场景脚本>().小祝福池.选项信息.Select(o => o.祝福名称).ToList();
        Assert.Contains(文本("宝箱1/名称"), 小祝福);
        做("click 刷新", "wait 1");
        // Refreshing costs 2, so 20 becomes 18. Doubling then costs 10, leaving 8.
        Assert.Equal(("18", "刷新成功！"), (文本("金币数量"), 文本("提示")));
        做("click 双倍");
        Assert.Equal(8, 全局.金币数量);
        Assert.True(显示("双倍滤镜") && !显示("双倍"));
        int 选中 = 脚本<战斗加载场景脚本>().当前宝箱效果序号[1];
        做("click 宝箱2");
        // Index 1 is chest 2's effect. Doubling makes that blessing's count 2 and flags a rematch.
        Assert.Equal(2, 玩法.无尽试炼小祝福[选中]);
        Assert.True(玩法.无尽是否再战);
        做("wait 4.5");
        Assert.True(请求了("通用战斗场景"));
    }

    [Fact]
    public void 无尽试炼_刷新洗牌时点宝箱不算_只得一份祝福()
    {
        开始();
        全局.金币数量 = 20;
        做("click 无尽试炼", "click 挑战", "wait 1", "click 己方阵容/全随机", "click 确认", "wait 3");
        // The click at 0.2 s falls inside the refresh shuffle and is ignored. Only the one at 0.6
        // s grants a blessing, so the total is 1.
        做("click 刷新", "wait 0.2", "click 宝箱1", "wait 0.4", "click 宝箱2");
        Assert.Equal(1, 玩法.无尽试炼小祝福.Sum());
    }

    [Theory]
    [InlineData(31, "大祝福", false)]
    [InlineData(11, "中祝福", false)]
    [InlineData(3, "小祝福", false)]
    [InlineData(2, "回血", false)]
    [InlineData(101, "回血", false)]
    [InlineData(3, "再战", true)]    // a rematch offers no chest
    public void 无尽试炼宝箱按层数定类型(int 层, string 类型, bool 再战)
    {
        开始();
        全局.玩法模式 = "无尽试炼";
        // The loading scene is loaded directly, so all nine slots are first filled with ninja 0.
        for (int i = 0; i < 9; i++) 全局.己方阵容[i] = 0;
        玩法.无尽试炼当前层 = 层;
        玩法.无尽是否再战 = 再战;
        UnityEngine.SceneManagement.SceneManager.LoadScene("战斗加载场景");
        做("wait 0.1");
        var 加载 = 脚本<战斗加载场景脚本>();
        Assert.Equal(类型, 加载.宝箱类型);
        Assert.Equal(!再战, 加载.是否初始化);
        // Floor 3 without a rematch shows "下一层：第3层。请选择一个小祝福！". A rematch skips chest setup.
        Assert.Equal(再战 ? "战斗即将开始 ！" : $"下一层：第{层}层。请选择一个{类型}！", 文本("提示"));
    }

    [Fact]
    public void 宝箱刷新与双倍_金币不足被拒()
    {
        开始();
        做("click 无尽试炼", "click 挑战", "wait 1", "click 己方阵容/全随机", "click 确认", "wait 3");
        var 名称 = 文本("宝箱1/名称");
        做("click 刷新");
        Assert.Equal("金币不足！", 文本("提示"));
        做("click 双倍");
        Assert.Equal("金币不足！", 文本("提示"));
        Assert.True(显示("双倍") && !显示("双倍滤镜"));
        // With no gold set, the count starts at 0 and both purchases are refused, leaving the
        // double button visible.
        Assert.Equal(0, 全局.金币数量);
    }

    [Fact]
    public void 强者挑战_加载场景定敌方虎皮与其秘卷_再进战斗()
    {
        开始();
        做("click 强者挑战", "click 虎皮", "click 开始挑战", "wait 1", "click 己方阵容/全随机", "click 确认", "wait 3");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
        // Choosing 虎皮 sets enemy slot 0 to ninja 4 and scroll slot 3 to 7 once the loading scene
        // runs.
        Assert.Equal((4, 7), (全局.敌方阵容[0], 全局.敌方阵容[3]));
        Assert.Equal(预制体池.Instance.忍者池.角色信息[4].图标绑定对象, 全局.敌方登场角色);
        Assert.Equal("虎皮", 文本("2P角色名"));
        做("wait 3.5");
        Assert.True(请求了("通用战斗场景"));
    }
}

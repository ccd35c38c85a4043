/*
 * Plays each battle mode from the menu as a player would, then checks the battle rules on battles
 * set up directly. 选人 follows a menu path, seeds Unity's random generator, picks each side's
 * fighter, scroll and summon by grid index, and confirms into the next scene. The flow tests then
 * wait out loading, act through 做 commands (joystick drags, keys, button presses, animation
 * events) and follow the result to 主界面 or to the next loading scene. The rule tests go through 开局,
 * which hands 对战 a 死二-against-止水 lineup plus an optional setup of 全局 flags, and read fields of
 * both Character objects and of 战斗通用事件.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static 玩家;
using static 战斗;

/// <summary>
/// The battle flow: each mode played from the start as a player would (menus, select,
/// loading, battle, result, the way back), then the rules it rests on: spawn and settlement by mode,
/// input routing, the AI's difficulty, scrolls and summons, 替身 and 奥义.
/// </summary>
public class 对战流程测试
{
    /// <summary>
    /// Read anew on each use, so after a scene change it gives that battle's instance.
    /// </summary>
    static 战斗通用事件 战 => 战斗通用事件.Instance;
    static 人机控制脚本 人机(Character c) => c.GetComponent<人机控制脚本>();

    /// <summary>Menu clicks, then select: each side's fighters, scrolls and summons by grid index ("6 0 1", a squad "6,5 0,1 0,1"); confirm; into the loading screen.</summary>
    static void 选人(string 菜单, string 己方 = "6 0 1", string 敌方 = null, string 之后 = "战斗加载场景")
    {
        开始();
        UnityEngine.Random.InitState(7);   // the same picks each run
        // The menu path is split on commas and trimmed, and "wait 1" is added so the select scene
        // has loaded before the picks.
        做(菜单.Split(',').Select(s => s.Trim()).Append("wait 1").ToArray());
        void 选(string 三项)
        {
            var p = 三项.Split(' ');
            // For each tab (忍者, 秘卷, 通灵), click the tab and then each comma-separated index: "6,5
            // 0,1 0,1" clicks 忍者, 6, 5, 秘卷, 0, 1, 通灵, 0, 1.
            for (int i = 0; i < 3; i++) 做(p[i].Split(',').Select(x => "click " + x).Prepend("click " + new[] { "忍者", "秘卷", "通灵" }[i]).ToArray());
        }
        选(己方);
        // 2P's picks come after a click on 2P; with no 敌方 given, the mode chooses the enemy.
        if (敌方 != null) { 做("click 2P"); 选(敌方); }
        // 演练 passes 之后 as 通用战斗场景, because it goes straight to battle without the loading scene.
        做("click 确认", "wait 3");
        Assert.Equal(之后, Engine.ActiveSceneName);
    }

    /// <summary>A side falls: its HP lowered to 1, then a hit (a player would hit longer).</summary>
    static void 击倒(Character 败方)
    {
        败方.当前血量 = 1;
        // The box comes from the other side, at the fallen fighter's feet, so one 100-damage hit
        // ends 1 HP.
        攻击框(败方 == 战.己方角色 ? 战.敌方角色 : 战.己方角色, 败方.底座位置.position);
        落下();
        Assert.True(败方.是否死亡);
    }

    [Fact]
    public void 对战人机单人_摇杆键盘走位_按钮出招_人机追击_击倒显示胜利回主界面()
    {
        // One click of 人机难度 moves it to 一般, the difficulty the enemy's AI then carries.
        选人("click 对战, click 人机难度, click 对战玩法面板/Button2", 敌方: "5 2 0");
        // 3.5 s waits out the loading scene.
        做("wait 3.5");
        var (己, 敌) = (战.己方角色, 战.敌方角色);
        // Grid picks "6 0 1" are 死二, scroll 查克拉, summon 鲨鱼; the enemy is 止水.
        Assert.Equal(("死二", "止水", "查克拉", "鲨鱼"), (己.角色名称, 敌.角色名称, 己.绑定秘卷, 己.绑定通灵));
        Assert.True(人机(敌).是否启用人机);
        Assert.Equal(E_人机难度.一般, 人机(敌).人机难度);
        float x = 己.底座位置.position.x;
        // Both the joystick and key D must carry the fighter more than 1 unit to the right in 0.2
        // s.
        做("drag 虚拟摇杆 100 0", "wait 0.2", "release 虚拟摇杆");
        Assert.True(己.底座位置.position.x > x + 1);
        x = 己.底座位置.position.x;
        做("key D down", "wait 0.2", "key D up");
        Assert.True(己.底座位置.position.x > x + 1);
        for (int i = 0; i < 6; i++) 做("event 止水角色 攻击结束", "wait 0.25");   // its clips end; it closes in
        Assert.Equal("攻击", 人机(敌).人机状态);
        // 4.5 is the gap within which the AI counts as having closed in.
        Assert.InRange(敌.底座位置.position.x - 己.底座位置.position.x, 0f, 4.5f);
        做("event 止水角色 攻击结束");
        敌.当前血量 = 1;
        // Pressing 普攻 starts the attack; the animation event is what spawns its box, and with 1 HP
        // the hit kills.
        做("down 普攻", "up 普攻", "event 死二角色 A动画事件 2");
        落下();
        Assert.True(敌.是否死亡);
        Assert.Equal("胜利！", 文本("结算"));
        做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
        无错();
    }

    [Fact]
    public void 人机追击_水平已在范围竖直未到_只竖直靠近不越过()
    {
        选人("click 对战, click 人机难度, click 对战玩法面板/Button2", 敌方: "5 2 0");
        做("wait 3.5");
        var (己, 敌) = (战.己方角色, 战.敌方角色);
        // Three units across is already within reach, so the AI should only close the vertical
        // gap; still being to the right shows it never crossed over.
        己.底座位置.position = 敌.底座位置.position + new Vector3(-3, 3, 0);   // it was walking left to 己
        for (int i = 0; i < 12; i++) 做("event 止水角色 攻击结束", "wait 0.1");
        Assert.Equal("攻击", 人机(敌).人机状态);
        Assert.True(敌.底座位置.position.x > 己.底座位置.position.x);
    }

    [Fact]
    public void 对战玩家小队_二P小键盘出招_敌方首人倒下_第二人经加载场景登场_胜方保留血量()
    {
        // Squads of three a side; 2P picks its own fighters, scrolls and summons.
        选人("click 对战, click 对战玩法面板/Button3", "6,5,3 0,1,2 0,1,2", "5,3,4 2,1,0 2,1,0");
        做("wait 3.5");
        var (己, 敌) = (战.己方角色, 战.敌方角色);
        Assert.False(人机(敌).是否启用人机);
        // Keypad8 is 2P's summon key: only the enemy's summon cooldown starts.
        做("key Keypad8 down", "key Keypad8 up");
        Assert.True(敌.通灵冷却计时 > 0);
        Assert.Equal(0, 己.通灵冷却计时);
        // The check after the reload expects 0.6 of 总血量, so the winner's remaining HP ratio
        // carries into the next round.
        己.当前血量 = 6000;
        击倒(敌);
        Assert.Equal("敌方第2名队员登场！", 文本("字幕"));
        做("wait 4.5");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
        // The loading screen shows each side's member number: 1P still its first, 2P its second.
        Assert.Equal(("1", "2"), (文本("1P出场序号"), 文本("2P出场序号")));
        做("wait 3.5");
        Assert.Equal("通用战斗场景", Engine.ActiveSceneName);
        // The new enemy is the fighter at 全局.敌方阵容[1] in the pool.
        Assert.Equal(预制体池.Instance.忍者池.角色信息[全局.敌方阵容[1]].图标名称, 战.敌方角色.角色名称);
        Assert.Equal(0.6f * 战.己方角色.总血量, 战.己方角色.当前血量, 0);
        无错();
    }

    [Fact]
    public void 忍界大战单人_随机敌人由人机操控_己方倒下显示失败回主界面()
    {
        选人("click 忍界大战, click 忍界大战面板/Button1");
        做("wait 3.5");
        // The random enemy is a pool entry with index 2 to 20.
        Assert.InRange(Array.IndexOf(预制体池.Instance.忍者池.角色信息.Select(e => e.图标名称).ToArray(), 战.敌方角色.角色名称), 2, 20);
        Assert.True(人机(战.敌方角色).是否启用人机);
        击倒(战.己方角色);
        Assert.Equal("失败！", 文本("结算"));
        做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
        无错();
    }

    [Fact]
    public void 无尽试炼_选祝福进战斗_祝福加到己方_胜一层存档进下一层()
    {
        选人("click 无尽试炼, click 挑战");
        做("click 宝箱2", "wait 4.5");
        Assert.Equal("通用战斗场景", Engine.ActiveSceneName);
        var 己 = 战.己方角色;
        var 原 = 全局.己方登场角色.GetComponentInChildren<Character>();
        int[] 小 = 玩法.无尽试炼小祝福;
        Assert.Equal(1, 小.Sum());
        // One blessing in all: each in 小[1] adds 10% HP, so 10000 becomes 11000, and each in 小[0]
        // adds 0.02 to 伤害加成.
        Assert.Equal((int)(原.总血量 * (1 + 0.1f * 小[1])), 己.总血量);
        Assert.Equal(原.伤害加成 + 0.02f * 小[0], 己.伤害加成, 3);
        Assert.Equal(己.总血量, 己.当前血量);
        Assert.True(人机(战.敌方角色).是否启用人机);
        击倒(战.敌方角色);
        // A fresh 玩法存档类 is filled from the saved data, so the checks read what was written, not
        // what stayed in memory.
        存档读档脚本.存档实例玩法 = new 玩法存档类();
        存档读档脚本.读取存档("玩法");
        Assert.Equal((2, 2, false), (玩法.无尽试炼当前层, 玩法.无尽试炼最高层, 玩法.无尽是否再战));
        做("wait 4.5");
        Assert.Equal("战斗加载场景", Engine.ActiveSceneName);
        Assert.Equal("下一层：第2层。请选择一个回血！", 文本("提示"));
        无错();
    }

    [Fact]
    public void 无尽试炼_落败_本层祝福与再战存档_下次不再开宝箱()
    {
        选人("click 无尽试炼, click 挑战");
        做("click 宝箱1", "wait 4.5");
        // A loss keeps floor 1, marks 再战 and keeps the chosen blessing saved for the retry.
        击倒(战.己方角色);
        Assert.Equal("失败！", 文本("结算"));
        存档读档脚本.存档实例玩法 = new 玩法存档类();
        存档读档脚本.读取存档("玩法");
        Assert.Equal((1, true, 1), (玩法.无尽试炼当前层, 玩法.无尽是否再战, 玩法.无尽试炼小祝福.Sum()));
        做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
    }

    [Fact]
    public void 强者挑战困难_击败虎皮_按剩余血量双倍记最高分()
    {
        选人("click 强者挑战, click 强者挑战面板/难度选择, click 虎皮, click 开始挑战");
        做("wait 3.5");
        Assert.Equal("虎皮", 战.敌方角色.角色名称);
        Assert.Equal(E_人机难度.困难, 人机(战.敌方角色).人机难度);
        // Half HP on 困难 scores twice the remaining 50%, which gives 100 in 虎皮's slot 4.
        战.己方角色.当前血量 = 战.己方角色.总血量 / 2;
        击倒(战.敌方角色);
        Assert.Equal("胜利！", 文本("结算"));
        存档读档脚本.存档实例玩法 = new 玩法存档类();
        存档读档脚本.读取存档("玩法");
        Assert.Equal(100, 玩法.强者挑战最高分[4]);
        做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
        无错();
    }

    [Fact]
    public void 演练_敌方无人机_二P方向键走位_己方倒下回主界面()
    {
        选人("click 演练", 敌方: "5 2 0", 之后: "通用战斗场景");
        var 敌 = 战.敌方角色;
        Assert.False(人机(敌).是否启用人机);
        float x = 敌.底座位置.position.x;
        // LeftArrow belongs to 2P and moves the idle 敌方 left.
        做("key LeftArrow down", "wait 0.2", "key LeftArrow up");
        Assert.True(敌.底座位置.position.x < x - 1);
        击倒(战.己方角色);
        做("wait 4.5");
        Assert.Equal("主界面", Engine.ActiveSceneName);
        无错();
    }

    // ---- the rules ----

    /// <summary>A battle handed over as the select screen hands it: 1P 死二 and 敌方 止水 (or the given 2P), scroll and summon by pool name; 设置 sets the mode's flags.</summary>
    static (Character 己方, Character 敌方) 开局(string 模式, Action<全局管理脚本> 设置 = null, string 秘卷 = null, string 通灵 = null)
        => 对战("死二", "止水", 模式, 秘卷, 通灵, 设置, 帧数: 1);

    /// <summary>
    /// Per row: 忍术对战 follows 对战难度 only with 对战人机 on; 强者挑战 maps 困难 to 困难 and 普通 to 一般; 忍界大战 is
    /// always 简单; 演练 has no AI even with 对战人机 on.
    /// </summary>
    [Theory]
    [InlineData("忍术对战", true, "困难", "普通", E_人机难度.困难, 60f)]
    [InlineData("忍术对战", true, "一般", "普通", E_人机难度.一般, 60f)]
    [InlineData("忍术对战", true, "简单", "普通", E_人机难度.简单, 60f)]
    [InlineData("忍术对战", false, "困难", "普通", null, 60f)]      // 2P steers
    [InlineData("强者挑战", false, "简单", "困难", E_人机难度.困难, 999f)]
    [InlineData("强者挑战", false, "简单", "普通", E_人机难度.一般, 999f)]
    [InlineData("忍界大战", false, "困难", "困难", E_人机难度.简单, 999f)]
    [InlineData("演练模式", true, "困难", "困难", null, 999f)]
    public void 登场_按玩法定人机与难度_对战定血量倍率与时限(string 模式, bool 对战人机, string 对战难度, string 强者难度, E_人机难度? 难度, float 时限)
    {
        var (己, 敌) = 开局(模式, g => { g.是否对战人机 = 对战人机; g.对战玩法人机难度 = 对战难度; g.强者挑战难度 = 强者难度; g.对战玩法血量倍率 = 150; });
        Assert.Equal(难度 != null, 人机(敌).是否启用人机);
        if (难度 != null) Assert.Equal(难度.Value, 人机(敌).人机难度);
        Assert.False(人机(己).是否启用人机);
        Assert.True(己.是否主控);
        // 血量倍率 150 applies only in 忍术对战: 10000 becomes 15000.
        Assert.Equal(模式 == "忍术对战" ? 15000 : 10000, 己.总血量);
        Assert.Equal(己.总血量, 己.当前血量);
        // One frame has run, so the clock is just under 60 or 999.
        Assert.InRange(战.战斗剩余时间, 时限 - 0.1f, 时限);
        无错();
    }

    [Theory]
    [InlineData(E_人机难度.简单)]
    [InlineData(E_人机难度.一般)]
    [InlineData(E_人机难度.困难)]
    public void 人机_各难度追到身前出招(E_人机难度 难度)
    {
        // Turns the enum into the string 全局 stores.
        var (己, 敌) = 开局("忍术对战", g => { g.是否对战人机 = true; g.对战玩法人机难度 = 难度 == E_人机难度.困难 ? "困难" : 难度 == E_人机难度.一般 ? "一般" : "简单"; });
        var 出招 = new System.Collections.Generic.HashSet<string>();
        // Ten quarter-second steps, recording the AI's attack state each time and ending its clip
        // so it can choose again.
        for (int i = 0; i < 10; i++) { 做("wait 0.25"); 出招.Add(敌.攻击状态); 做("event 止水角色 攻击结束"); }
        Assert.InRange(Mathf.Abs(敌.底座位置.position.x - 己.底座位置.position.x), 0f, 4.5f);
        Assert.Contains(出招, s => s.StartsWith("普攻") || s.Contains("技能"));
        无错();
    }

    [Theory]
    [InlineData(true, 0, "战斗加载场景", "")]       // the next member comes in
    [InlineData(true, 2, "主界面", "2P胜利！")]      // the last member fell
    [InlineData(false, 0, "主界面", "2P胜利！")]
    public void 死亡结算_小队有下一人则换人_否则按人机与否显示结果(bool 小队, int 登场位, string 下一场景, string 结果)
    {
        var (己, _) = 开局("忍术对战", g =>
        {
            g.是否小队模式 = 小队; g.是否有2p选人 = true; g.是否对战人机 = false;
            // Both lineups are 3, 4, 5 then zeros; 登场位 0 leaves two more members, 2 leaves none.
            for (int i = 0; i < 9; i++) g.己方阵容[i] = g.敌方阵容[i] = i < 3 ? 3 + i : 0;
            g.双方当前登场位[0] = 登场位;
        });
        击倒(己);
        Assert.False(战.是否战斗状态);
        Assert.Equal(结果, 文本("结算"));
        // The slot only moves on to 1 when a next member exists.
        Assert.Equal(小队 && 登场位 == 0 ? 1 : 0, 全局.双方当前登场位[0]);
        做("wait 4.5");
        Assert.True(请求了(下一场景));
        无错();
    }

    [Fact]
    public void 忍战双人_二P忍者作己方副控_副控倒下不结算()
    {
        // In 双人 mode 2P's pick, 止水, fights on 己方 as 副控 while a random AI enemy is spawned.
        var (己, 敌) = 开局("忍界大战", g => g.忍战是否双人挑战 = true);
        var 副控 = UnityEngine.Object.FindObjectsOfType<Character>().Single(c => c.是否副控);
        Assert.Equal(("己方", "止水"), (副控.角色归属, 副控.角色名称));
        Assert.True(人机(敌).是否启用人机);
        Assert.Equal("禁用", 敌.绑定秘卷);                  // the random enemy carries none of 2P's picks
        做("key Keypad1 down", "key Keypad1 up");
        Assert.StartsWith("普攻", 副控.攻击状态);           // 2P's keypad steers the 副控
        // A 副控 at 0 HP dies without ending the battle.
        副控.当前血量 = 0;
        做("wait 0.05");
        Assert.True(副控.是否死亡);
        Assert.True(战.是否战斗状态);
        无错();
    }

    [Theory]
    [InlineData(0.4f, "失败！")]
    [InlineData(1f, "胜利！")]    // a tie goes to 己方
    public void 对战时限到_血量比例高者胜(float 己方比例, string 结果)
    {
        var (己, _) = 开局("忍术对战", g => { g.对战玩法战斗时间 = 1; g.是否对战人机 = true; });
        // 敌方 keeps full HP, so 0.4 loses and 1.0 is a tie.
        己.当前血量 = (int)(己.总血量 * 己方比例);
        做("wait 1.1");
        Assert.Equal(结果, 文本("结算"));
        Assert.False(战.是否战斗状态);
    }

    [Theory]
    [InlineData("key J down", "演练模式", "己方")]
    [InlineData("down 普攻", "演练模式", "己方")]
    [InlineData("key Keypad1 down", "演练模式", "敌方")]
    [InlineData("key Keypad1 down", "忍术对战", null)]     // the AI's fighter takes no 2P keys
    [InlineData("key J down", "暂停", null)]
    [InlineData("key J down", "结束", null)]
    public void 出招输入_按键与按钮只给对应一方(string 输入, string 情形, string 出招方)
    {
        // The AI is switched on in both cases; in 演练 it stays off anyway.
        var (己, 敌) = 开局(情形 == "忍术对战" ? 情形 : "演练模式", g => g.是否对战人机 = true);
        敌.底座位置.position = 己.底座位置.position + new Vector3(20, 0, 0);   // out of the AI's reach
        if (情形 == "暂停") 做("click 暂停");
        if (情形 == "结束") 击倒(敌);
        做(输入);
        // Only the expected side starts 普攻; a paused or finished battle lets neither start.
        Assert.Equal(出招方 == "己方", 己.攻击状态.StartsWith("普攻"));
        Assert.Equal(出招方 == "敌方", 敌.攻击状态.StartsWith("普攻"));
    }

    [Fact]
    public void 摇杆优先于键盘_松开后键盘接管()
    {
        var (己, _) = 开局("演练模式");
        float x = 己.底座位置.position.x;
        // With D held and the joystick dragged left, the joystick wins; after its release the held
        // D moves the fighter right.
        做("key D down", "drag 虚拟摇杆 -100 0", "wait 0.2");
        Assert.True(己.底座位置.position.x < x - 1);
        x = 己.底座位置.position.x;
        做("release 虚拟摇杆", "wait 0.2");
        Assert.True(己.底座位置.position.x > x + 1);
    }

    [Theory]
    [InlineData("查克拉", 20f)]
    [InlineData("雷电击", 15f)]
    [InlineData("霸体", 30f)]
    [InlineData("散", 25f)]
    [InlineData("水牢术", 23f)]
    [InlineData("怒", 26f)]
    [InlineData("子弹", 17f)]
    [InlineData("时空间", 20f)]
    [InlineData("复", 25f)]
    [InlineData("火炎阵", 30f)]
    [InlineData("反", 22f)]
    [InlineData("风杀阵", 25f)]
    [InlineData("豪火矢", 20f)]
    [InlineData("毒池", 25f)]
    [InlineData("鬼灯笼", 14f)]
    [InlineData("气旋", 25f)]
    [InlineData("傀儡术", 18f)]
    [InlineData("朗枪", 28f)]
    public void 秘卷_按绑定生效_设冷却_冷却中拒用(string 秘卷, float 冷却)
    {
        var (己, _) = 开局("演练模式", 秘卷: 秘卷);
        做("down 秘卷", "up 秘卷");
        Assert.Equal("秘卷", 己.攻击状态);
        Assert.Equal(冷却, 己.秘卷冷却计时, 1);
        // 查克拉 leaves 4 奥义 points and every other scroll 2.
        Assert.Equal(秘卷 == "查克拉" ? 4 : 2, 己.当前奥义点数);
        Assert.True(物体(秘卷 + "(Clone)").activeInHierarchy);
        // After the clip ends, a second use during the cooldown leaves 攻击状态 at "无".
        做("wait 0.15", "event 死二角色 攻击结束", "down 秘卷", "up 秘卷");
        Assert.Equal("无", 己.攻击状态);
        无错();
    }

    [Theory]
    [InlineData("熊猫", 30f, "熊猫")]
    [InlineData("新春熊猫", 30f, "熊猫")]
    [InlineData("鲨鱼", 30f, "鲨鱼")]
    [InlineData("西瓜", 25f, "西瓜")]
    [InlineData("蛞蝓", 30f, "蛞蝓")]
    [InlineData("蛤蟆仙人", 30f, "蛤蟆仙人")]
    [InlineData("忍犬", 25f, "忍犬")]
    [InlineData("大象", 30f, "大象")]
    [InlineData("贝壳", 30f, "贝壳")]
    [InlineData("花火", 30f, "花火")]
    [InlineData("奶龙", 22f, "奶龙")]
    [InlineData("贝利亚", 35f, "贝利亚")]
    [InlineData("谱尼", 30f, "谱尼")]
    [InlineData("索伦森", 30f, "谱尼")]
    public void 通灵_按绑定召出_设冷却_冷却中拒用(string 通灵, float 冷却, string 特效)
    {
        // 新春熊猫 shows the 熊猫 effect and 索伦森 the 谱尼 effect.
        var (己, _) = 开局("演练模式", 通灵: 通灵);
        做("down 通灵", "up 通灵");
        Assert.Equal("通灵", 己.攻击状态);
        Assert.Equal(冷却, 己.通灵冷却计时, 1);
        Assert.True(物体(特效 + "(Clone)").activeInHierarchy);
        做("wait 0.15", "event 死二角色 攻击结束", "down 通灵", "up 通灵");
        Assert.Equal("无", 己.攻击状态);
        无错();
    }

    [Theory]
    [InlineData("僵直", 1, 0f, true)]
    [InlineData("无", 2, 0f, false)]      // only while being hit
    [InlineData("抓取", 2, 0f, false)]
    [InlineData("僵直", 0, 0f, false)]    // no point
    [InlineData("僵直", 2, 5f, false)]    // cooling down
    public void 替身_受击时花一点_设冷却无敌闪到敌后(string 状态, int 点数, float 冷却, bool 可用)
    {
        var (己, 敌) = 开局("演练模式");
        敌.底座位置.position = 己.底座位置.position + new Vector3(5, 0, 0);
        if (状态 == "僵直") 攻击框(敌, 己.底座位置.position);
        if (状态 == "抓取") 己.抓取(0f, "抓取受击1", 2f, "测试", 1);
        落下();
        Assert.Equal(状态, 己.受击状态);
        (己.当前奥义点数, 己.替身冷却计时) = (点数, 冷却);
        // Points and cooldown are set after the hit lands, so the hit cannot change them.
        做("down 替身", "up 替身");
        Assert.Equal(可用, 己.攻击状态 == "替身");
        Assert.Equal(可用 ? 点数 - 1 : 点数, 己.当前奥义点数);
        if (!可用) return;
        Assert.True(己.是否无敌);
        Assert.Equal(15f, 己.替身冷却计时, 0);
        // 敌 stands 5 to the right, so 替身 puts 己 at 敌's x + 1.5.
        Assert.Equal(敌.底座位置.position.x + 1.5f, 己.底座位置.position.x, 1);   // behind the foe, who faces 己方
        无错();
    }

    [Theory]
    [InlineData(4, true)]
    [InlineData(3, false)]
    public void 奥义_四点可用且用尽点数(int 点数, bool 可用)
    {
        var (己, _) = 开局("演练模式");
        己.当前奥义点数 = 点数;
        做("down 奥义", "up 奥义");
        Assert.Equal(可用, 己.攻击状态 == "奥义");
        // Four points spend down to "0"; with three the 奥义 is refused and the count stays.
        Assert.Equal(可用 ? "0" : 点数.ToString(), 文本("己方UI/奥义点数"));
    }
}

using UnityEngine;
using Xunit;
using static 玩家;
using static 战斗;

/// <summary>
/// Battle core in host/'s battle scene: a fighter's attack, a grab, walls and an effect's
/// own hit box land as a player plays them; then the rules of 攻击框/抓取框 and Character's damage
/// and reactions (crits are fixed by the attacker's 暴击率: -1 never, 100 always).
/// </summary>
public class 战斗命中测试
{
    [Theory]
    [InlineData(-1f, 140)]    // 140 × (1 + 0)
    [InlineData(100f, 210)]   // crit: × 暴击倍率 1.5
    public void 普攻_动画事件生成攻击框_命中扣血并僵直(float 暴击率, int 伤害)
    {
        var (己方, 敌方) = 开战();
        己方.暴击率 = 暴击率;
        做("down 普攻", "up 普攻");
        Assert.Equal("普攻1段", 己方.攻击状态);
        做("event 死二角色 A动画事件 2");
        落下();
        Assert.Equal(10000 - 伤害, 敌方.当前血量);
        Assert.Equal("僵直", 敌方.受击状态);
        Assert.Equal("地面受击1", 动画(敌方));
        Assert.Equal($"{10000 - 伤害}/10000", 文本("敌方UI/血量"));
        Assert.Equal("1连击", 文本("己方UI/连击"));
        无错();
    }

    [Fact]
    public void 通灵熊猫_特效自己的攻击框击飞敌方_己方霸体()
    {
        var (己方, 敌方) = 开战(0, 5, 通灵: "熊猫");
        己方.暴击率 = -1;
        做("down 通灵", "up 通灵");
        Assert.True(己方.是否霸体);
        做("event 熊猫(Clone) B动画事件 1");
        落下();
        Assert.Equal(10000 - 300, 敌方.当前血量);
        Assert.Equal("浮空", 敌方.受击状态);
        Assert.Equal("1连击", 文本("己方UI/连击"));
        Assert.NotNull(Object.FindObjectOfType<霸体特效销毁脚本>());
        无错();
    }

    [Theory]
    [InlineData("站立", "", "僵直", "地面受击2", 100)]
    [InlineData("浮空", "", "浮空", "空中受击2", 100)]
    [InlineData("躺地", "", "僵直", "地面受击1", 100)]    // 触地: a stun
    [InlineData("抓取", "破抓", "浮空", "空中受击1", 100)]  // the break mark matches: 对抓取效果 at strength 2
    [InlineData("抓取", "别的", "抓取", "抓取受击1", 100)]  // another grab's mark: damage only
    public void 受击反应按目标状态_抓取按破抓标志(string 状态, string 抓取标志, string 之后状态, string 之后动画, int 伤害)
    {
        var (己方, 敌方) = 开战(0, 5);
        己方.暴击率 = -1;
        if (状态 == "浮空") 敌方.浮空(2, 3f, "空中受击1");
        else if (状态 == "躺地") 敌方.受击状态 = "躺地";
        else if (状态 == "抓取") 敌方.抓取(0f, "抓取受击1", 2f, 抓取标志, 1);
        做("wait 0.02");
        攻击框(己方, new Vector2(5, 地面));
        落下();
        Assert.Equal(10000 - 伤害, 敌方.当前血量);
        Assert.Equal(之后状态, 敌方.受击状态);
        Assert.Equal(之后动画, 动画(敌方));
        无错();
    }

    [Theory]
    // airborne at 3: the body is [3, 3 + 角色体型[1] 2.5]
    [InlineData("浮空", 0f, 2.9f, false)]
    [InlineData("浮空", 2f, 3.5f, true)]     // holds the feet
    [InlineData("浮空", 5f, 8f, true)]       // holds the head
    [InlineData("浮空", 0f, 10f, true)]      // covers the body
    [InlineData("浮空", 3.5f, 5f, true)]     // inside the body, reaching neither end
    // on the ground: standing [0, 角色体型[0] 4.5], downed [0, 角色体型[1] 2.5]
    [InlineData("站立", 4f, 5f, true)]
    [InlineData("躺地", 4f, 5f, false)]
    public void 对空范围_按浮空高度与体型判定(string 状态, float 下, float 上, bool 命中)
    {
        var (己方, 敌方) = 开战(0, 5);
        Assert.Equal(new[] { 4.5f, 2.5f }, 敌方.角色体型);
        if (状态 == "浮空") { 敌方.浮空(2, 3f, "空中受击1"); 敌方.卡肉(5f); }   // held in the air
        else if (状态 == "躺地") 敌方.受击状态 = "躺地";
        做("wait 0.02");
        攻击框(己方, new Vector2(5, 地面), new[] { 下, 上 });
        落下();
        Assert.Equal(命中, 敌方.当前血量 < 10000);
        无错();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]    // level 3 armour (a shield): damage only
    public void 抓取框_固定抓取定位并计时放开_三级霸体只受伤害(bool 三级霸体)
    {
        var (己方, 敌方) = 开战(0, 5);
        己方.暴击率 = -1;
        if (三级霸体) 敌方.护盾(0f);
        己方.生成抓取框(new Vector2(5, 地面), "不跟随", new Vector2(4, 2), "测试抓取", 己方, new[] { 0f, 20f }, 0.2f, 100, 1, "暂无",
            false, "测试抓", "固定抓取", 1f, "抓取受击1", 0.5f, "", 1.5f, "暂无", 0, 1, 0, 0, 0, 0, "暂无", 0, 0, "打击", 1, "暂无", "暂无");
        落下();
        Assert.Equal(9900, 敌方.当前血量);
        if (三级霸体)
        {
            Assert.Equal("无", 敌方.受击状态);
            return;
        }
        Assert.Equal("抓取", 敌方.受击状态);
        Assert.Equal("测试抓", 敌方.抓取标志);
        Assert.Equal(6.5f, 敌方.底座位置.position.x, 3);     // the box's x + 抓取水平偏移
        Assert.Equal(1f, 敌方.浮空高度, 3);
        Assert.Equal(-1f, 敌方.攻击方向.x);                  // turned to the grabber
        做("wait 0.6");
        Assert.Equal("浮空", 敌方.受击状态);                  // let go with a launch
        无错();
    }

    [Theory]
    [InlineData("浮空", true)]
    [InlineData("站立", false)]   // passes through a bounce wall
    public void 反弹墙_弹起浮空的敌人(string 状态, bool 弹起)
    {
        var (己方, 敌方) = 开战(0, 5);
        己方.暴击率 = -1;
        if (状态 == "浮空") 敌方.浮空(2, 3f, "空中受击2");
        做("wait 0.02");
        己方.生成墙体框(new Vector2(5, 地面), "不跟随", new Vector2(2, 6), "弹墙", 己方, "反弹", new[] { 0f, 20f }, 0.3f,
            200, 2, 8f, "水平击退", 2, 1, 10f, 5f, 0f, "暂无", 0);
        做("wait 0.02");
        Assert.Equal(弹起 ? 9800 : 10000, 敌方.当前血量);
        Assert.Equal(状态 == "浮空" ? "浮空" : "无", 敌方.受击状态);
        if (弹起)
        {
            Assert.Equal("空中受击1", 动画(敌方));
            Assert.True(敌方.下落速度 > 7f);                                 // launched with 击飞力度 8
            Assert.True(敌方.底座位置.GetComponent<Rigidbody2D>().velocity.x > 0);   // knocked on
        }
        无错();
    }

    [Fact]
    public void 阻挡墙_挡住敌方飞行物()
    {
        var (己方, 敌方) = 开战(0, 20, 通灵: "鲨鱼");
        敌方.生成墙体框(new Vector2(9, 地面), "不跟随", new Vector2(1, 3), "阻挡墙", 敌方, "阻挡", "敌方", new[] { 0f, 9f }, 3f);
        做("down 通灵", "up 通灵");
        var 鲨鱼 = 物体("鲨鱼(Clone)").GetComponent<攻击特效脚本>();
        鲨鱼.是否飞行物 = true;    // a projectile
        做("event 鲨鱼(Clone) B动画事件 1", "wait 1");   // swims 12 ahead, its grab box with it
        Assert.InRange(鲨鱼.特效底座.transform.position.x, 2f, 4f);   // stopped at the wall, not at 14
        无错();
    }

    [Fact]
    public void 格挡_次数递减_伤害除以防御力_格挡时不受击()
    {
        var (己方, 敌方) = 开战(0, 5);
        己方.暴击率 = -1;
        敌方.格挡(5f, 2, 2f);
        攻击框(己方, new Vector2(5, 地面));
        落下();
        Assert.Equal(1, 敌方.格挡次数);
        Assert.Equal(10000 - 50, 敌方.当前血量);
        Assert.Equal("无", 敌方.受击状态);
        攻击框(己方, new Vector2(5, 地面));
        落下();   // the last block ends the guard before the damage
        Assert.Equal(0, 敌方.格挡次数);
        Assert.Equal(10000 - 50 - 100, 敌方.当前血量);
        Assert.Equal("僵直", 敌方.受击状态);
        无错();
    }

    [Theory]
    [InlineData(1, "无")]     // 霸体等级 2 > 攻击强度: damage, no reaction
    [InlineData(2, "僵直")]
    public void 霸体_强度不足只受伤害(int 强度, string 之后状态)
    {
        var (己方, 敌方) = 开战(0, 5);
        己方.暴击率 = -1;
        敌方.霸体(3f);
        攻击框(己方, new Vector2(5, 地面), 强度: 强度);
        落下();
        Assert.Equal(9900, 敌方.当前血量);
        Assert.Equal(之后状态, 敌方.受击状态);
        无错();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void 同方不受击_无敌不受击(bool 敌方无敌)
    {
        var (己方, 敌方) = 开战(0, 3);
        if (敌方无敌) 敌方.定时无敌(1f);
        攻击框(己方, new Vector2(1.5f, 地面));   // over both fighters
        落下();
        Assert.Equal(10000, 己方.当前血量);
        Assert.Equal(敌方无敌, 敌方.当前血量 == 10000);
        无错();
    }
}

// The Resources folder of the battle: what the battle code loads by name (Resources.Load), as its
// prefab and sound files would hold them, with blank art. Pure effects are pooled prefabs with
// 纯特效脚本, an Animator holding the clips their callers play, and a sprite; the scroll and summon
// effects that 秘卷通灵功能 spawns through 生成攻击特效 carry 通灵特效脚本 (src/ holds no other script
// for them) with their base, clips, sounds and the shared effect their code spawns.
using UnityEngine;

static class 资源
{
    /// <summary>Registers the battle's Resources assets (built on first load).</summary>
    public static void 注册()
    {
        // The sounds. 查克拉 and 霸体 are also prefabs of the same name; Resources.Load<T> tells them
        // apart by type.
        foreach (var 名 in new[] { "秘卷通用", "查克拉", "霸体", "通用格挡音效", "时空间插镖位移", "时空间不插镖位移" })
        {
            string n = 名;
            Engine.RegisterAsset(n, () => Build.Clip(n, 0.5f));
        }

        // Pure effects: the clips that the callers' 动画 argument names.
        纯特效("buff特效", "攻击增加", "攻击减少", "格挡触发", "移速减少", "移速增加");
        纯特效("通灵印", "通灵印");
        纯特效("查克拉", "查克拉");
        纯特效("时空间特效", "时空间特效缩小", "时空间特效放大");
        纯特效("复", "复");
        Engine.RegisterAsset("霸体", () =>
        {
            var go = 纯特效预制体("霸体", "霸体");
            // Returns the effect to the pool once its fighter's armour ends.
            go.AddComponent<霸体特效销毁脚本>().绑定特效 = go.GetComponent<纯特效脚本>();
            return go;
        });

        // Scrolls spawned through 生成攻击特效 (水牢术 also plays 水牢术命中 on a grab).
        foreach (var 名 in new[] { "雷电击", "散", "怒", "子弹", "时空间", "火炎阵", "反", "风杀阵", "豪火矢", "朗枪", "毒池", "鬼灯笼", "气旋", "傀儡术" })
            攻击特效(名, 名);
        攻击特效("水牢术", "水牢术", "水牢术命中");
        // Summons: the clips that 秘卷通灵功能 plays and 通灵特效脚本 checks or plays.
        攻击特效("熊猫", "熊猫", "新春熊猫");
        攻击特效("鲨鱼", "鲨鱼");
        攻击特效("西瓜", "西瓜");
        攻击特效("蛞蝓", "蛞蝓");
        攻击特效("蛤蟆仙人", "蛤蟆仙人", "蛤蟆仙人攻击");
        攻击特效("忍犬", "忍犬");
        攻击特效("大象", "大象");
        攻击特效("奶龙", "奶龙砸地", "奶龙", "奶龙砸地2", "奶龙喷火", "奶龙舔对面", "奶龙销毁");
        攻击特效("贝壳", "贝壳");
        攻击特效("贝利亚", "贝利亚吸");
        攻击特效("谱尼", "谱尼", "索伦森");
        攻击特效("花火", "花火");

    }

    static void 纯特效(string 名, params string[] 动画) => Engine.RegisterAsset(名, () => 纯特效预制体(名, 动画));

    /// <summary>A pooled pure effect: 纯特效脚本, an Animator with the given clips and a sprite, on the root.</summary>
    public static GameObject 纯特效预制体(string 名, params string[] 动画) => Fighters.特效(名, typeof(纯特效脚本), 动画);

    /// <summary>The effect that the summons spawn from 通用特效预制体[0] (craters, flashes, filters).</summary>
    static GameObject 通灵通用特效() => 纯特效预制体("通灵通用特效", "圆形坑", "谱尼攻击特效", "谱尼攻击特效2",
        "索伦森攻击特效", "索伦森攻击特效2", "索伦森攻击特效3", "花火攻击特效", "花火滤镜");

    /// <summary>
    /// A pooled scroll or summon effect: the root is its base (特效底座) and carries the script, the
    /// Animator (its first clip the default state), the sprite and a body for its hit boxes.
    /// </summary>
    static void 攻击特效(string 名, params string[] 动画) => Engine.RegisterAsset(名, () =>
    {
        var go = Fighters.特效(名, typeof(通灵特效脚本), 动画);
        go.AddComponent<Rigidbody2D>();
        go.GetComponent<通灵特效脚本>().通用特效预制体 = new[] { 通灵通用特效() };
        return go;
    });
}

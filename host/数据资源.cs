// The data assets (ScriptableObjects) as their asset files would hold them, read from src/数据/*.json
// (copied to the build output's 数据/ folder): the ninja, scroll and summon pools, the gacha icons and
// the endless trial's blessings. Sprites are blank placeholders named as in the JSON; a ninja's
// 图标绑定对象 is its fighter prefab (Fighters.Prefab). Each asset is made once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

static class 数据资源
{
    static readonly Dictionary<string, ScriptableObject> 已读 = new Dictionary<string, ScriptableObject>();

    static JsonElement 读(string 文件) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "数据", 文件 + ".json"))).RootElement;

    static string 串(JsonElement e, string 键) => e.TryGetProperty(键, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;

    static T 一次<T>(string 名, Func<T> 做) where T : ScriptableObject
    {
        if (已读.TryGetValue(名, out var so) && so) return (T)so;
        var t = 做();
        t.name = 名;
        已读[名] = t;
        return t;
    }

    /// <summary>忍者池, 秘卷池 or 通灵池.</summary>
    public static 角色信息SO 角色池(string 名) => 一次(名, () =>
    {
        var so = ScriptableObject.CreateInstance<角色信息SO>();
        so.角色信息 = 读(名).GetProperty("角色信息").EnumerateArray().Select(e =>
        {
            string 贴图 = 串(e, "图标贴图"), 预制体 = 串(e, "图标绑定对象"), 类 = 串(e, "角色类");
            var 信息 = new 角色信息类
            {
                图标名称 = 串(e, "图标名称"),
                展示名称 = 串(e, "展示名称"),
                图标贴图 = 贴图 == null ? null : Build.Sprite(贴图),
                图标绑定对象 = 预制体 == null ? null : Fighters.Prefab(预制体, 类),
            };
            // The roster's 须佐佐助 is the 骨架佐 fighter in its new form.
            if (信息.图标名称 == "骨架佐新") 信息.图标绑定对象.GetComponentInChildren<骨架佐>().骨架佐类型 = 骨架佐.E_骨架佐类型.新版;
            return 信息;
        }).ToArray();
        return so;
    });

    public static 抽奖池SO 抽奖池() => 一次("抽奖池", () =>
    {
        var so = ScriptableObject.CreateInstance<抽奖池SO>();
        var p = 读("抽奖池").GetProperty("抽奖池");
        List<Sprite> 图标(string 键) => p.GetProperty(键).EnumerateArray().Select(s => Build.Sprite(s.GetString())).ToList();
        so.抽奖池 = new 抽奖池类 { 大奖图标 = 图标("大奖图标"), S图标 = 图标("S图标"), A图标 = 图标("A图标"), B图标 = 图标("B图标"), C图标 = 图标("C图标") };
        return so;
    });

    /// <summary>无尽试炼小祝福, 无尽试炼中祝福, 无尽试炼大祝福 or 无尽试炼回血.</summary>
    public static 无尽试炼祝福SO 祝福池(string 名) => 一次(名, () =>
    {
        var so = ScriptableObject.CreateInstance<无尽试炼祝福SO>();
        so.选项信息 = 读(名).GetProperty("选项信息").EnumerateArray()
            .Select(e => new 祝福选项类 { 祝福名称 = 串(e, "祝福名称"), 祝福描述 = 串(e, "祝福描述") }).ToList();
        return so;
    });
}

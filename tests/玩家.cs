using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's side of the menu tests: a fresh start of the program and typed commands.</summary>
static class 玩家
{
    public static readonly List<string> 日志 = new List<string>();
    static Commands 命令;

    /// <summary>Starts the game as the program does, with its saves in the given folder (a new one by default).</summary>
    public static string 开始(string 存档 = null)
    {
        存档 ??= Directory.CreateTempSubdirectory("game").FullName;
        Application.persistentDataPath = 存档;
        // What a new process starts with: the game's static state.
        存档读档脚本.存档实例玩法 = new 玩法存档类();
        主界面控制脚本.插屏广告是否播放中 = false;
        日志.Clear();
        Engine.LogSink = 日志.Add;
        Game.Start();
        UnityEngine.Random.InitState(1);   // each test plays the same rolls on every run
        命令 = new Commands(TextWriter.Null);
        return 存档;
    }

    /// <summary>
    /// A battle as the select screen hands one over (演练 by default): 1P's and 2P's fighters, 1P's
    /// scroll and summon by their pool names, and 设置 for the mode's flags; the battle scene's own
    /// flow spawns them, and 帧数 frames run (the fighters' Start runs in the second). Returns the two fighters.
    /// </summary>
    public static (Character 己方, Character 敌方) 对战(string 己方名, string 敌方名 = "假人", string 模式 = "演练模式",
        string 秘卷 = null, string 通灵 = null, System.Action<全局管理脚本> 设置 = null, int 帧数 = 2)
    {
        开始();
        var 池 = 预制体池.Instance;
        全局.玩法模式 = 模式;
        全局.己方阵容[0] = System.Array.FindIndex(池.忍者池.角色信息, x => x.图标名称 == 己方名);
        全局.敌方阵容[0] = System.Array.FindIndex(池.忍者池.角色信息, x => x.图标名称 == 敌方名);
        if (秘卷 != null) 全局.己方阵容[3] = System.Array.FindIndex(池.秘卷池.角色信息, x => x.图标名称 == 秘卷);
        if (通灵 != null) 全局.己方阵容[6] = System.Array.FindIndex(池.通灵池.角色信息, x => x.图标名称 == 通灵);
        设置?.Invoke(全局);
        Engine.LoadSceneNow("通用战斗场景");
        for (int i = 0; i < 帧数; i++) Engine.Step();
        return (战斗通用事件.Instance.己方角色, 战斗通用事件.Instance.敌方角色);
    }

    public static void 做(params string[] 命令行)
    {
        foreach (var 行 in 命令行) 命令.Execute(行);
    }

    public static 全局管理脚本 全局 => 全局管理脚本.Instance;
    public static 玩法存档类 玩法 => 存档读档脚本.存档实例玩法;
    public static GameObject 物体(string 路径) => Commands.Find(路径, false);
    public static bool 显示(string 路径) => 物体(路径).activeInHierarchy;
    public static string 文本(string 路径) =>
        物体(路径).GetComponent<Text>()?.text ?? 物体(路径).GetComponent<TMPro.TMP_Text>().text;
    public static T 脚本<T>() where T : Object => Object.FindObjectOfType<T>();

    /// <summary>The scene is loaded, or (not registered yet) the game asked for it.</summary>
    public static bool 请求了(string 场景) =>
        Engine.ActiveSceneName == 场景 || 日志.Any(l => l.Contains($"Scene '{场景}'"));
}

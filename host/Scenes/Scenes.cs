// The scenes that the code loads by name, each built in code as its scene file would hold it.
using UnityEngine;
using UnityEngine.SceneManagement;

static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene(Game.FirstScene, 开始界面);
        Engine.RegisterScene("主界面", 主界面);
        Engine.RegisterScene("选人界面", 选人界面);
        Engine.RegisterScene("战斗加载场景", 战斗加载场景);
        Engine.RegisterScene("通用战斗场景", 通用战斗场景);
        Engine.RegisterScene("按键修改", () => Debug.Log("按键修改: src/ holds no script for this scene"));
        Engine.RegisterScene("图鉴", () => Debug.Log("图鉴: src/ holds no script for this scene"));
    }

    /// <summary>
    /// The first scene. src/ holds no script for it; it makes the objects that outlive scenes and
    /// goes on to the main menu, as the player's first tap would.
    /// </summary>
    static void 开始界面()
    {
        Debug.Log("开始界面: src/ holds no script for this scene");
        常驻物体();
        SceneManager.LoadScene("主界面");
    }

    /// <summary>
    /// Coins, settings, unlocks, the mode and the lineups: kept across scenes (its Awake calls
    /// DontDestroyOnLoad, and a second copy, made on coming back here, destroys itself), with the
    /// pools that the select and loading screens read on the same kept object.
    /// </summary>
    static void 常驻物体()
    {
        var 全局 = Build.Go("全局管理");
        全局.AddComponent<全局管理脚本>();
        var 池 = 全局.AddComponent<预制体池>();
        池.忍者池 = 数据资源.角色池("忍者池");
        池.秘卷池 = 数据资源.角色池("秘卷池");
        池.通灵池 = 数据资源.角色池("通灵池");
    }
}

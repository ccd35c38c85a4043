// The scenes that the code loads by name, each built in code as its scene file would hold it.
using UnityEngine;

static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene(Game.FirstScene, 开始界面);
    }

    /// <summary>
    /// The first scene. src/ holds no script for it; it makes the objects that outlive scenes and
    /// goes on to the main menu, as the player's first tap would.
    /// </summary>
    static void 开始界面()
    {
        Debug.Log("开始界面: src/ holds no script for this scene");
    }
}

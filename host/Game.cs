// Starts the game as Unity would: every scene and asset the code loads by name is registered with
// its builder, and the first scene is loaded.
using UnityEngine;

public static class Game
{
    public const string FirstScene = "开始界面";

    /// <summary>Forgets what ran before, registers the scenes and assets and loads the first scene.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.LoadSceneNow(FirstScene);
        Engine.Step();   // the start screen's frame: its tap asks for the main menu, loaded at the frame's end
        Engine.Step();   // the main menu's first frame (its Start)
    }
}

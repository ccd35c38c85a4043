// The start: the host's part of what Unity does. It registers the scenes and assets that it
// builds in code, loads the first scene and then plays the player's commands from standard input.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        var commands = new Commands(Console.Out);
        Game.Start();
        commands.Run(Console.In);
        return 0;
    }
}

// The host: loads the first scene, steps frames, and runs the Lua script named on the command line
// once Main has started Lua.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string script = null;
        string updateFolder = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--update" && i + 1 < args.Length)
            {
                updateFolder = args[++i];
            }
            else
            {
                script = args[i];
            }
        }
        Host.Start(updateFolder);
        if (!Host.StepUntilLuaStarted(600))
        {
            Console.WriteLine("Lua did not start.");
            return 1;
        }
        if (script != null)
        {
            Host.RunScript(script);
        }
        Host.Frames(300);
        return 0;
    }
}

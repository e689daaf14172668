using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's input, time and camera are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part: a main camera at world (0, 0), 800 by 600 pixels; a frame at a time.
/// </summary>
static class Engine
{
    public static GameObject NewScene()
    {
        Camera.main = new GameObject().AddComponent<Camera>();
        return new GameObject();
    }

    public static string Frame(Component script, float x, float y, bool down = false, bool up = false, params Touch[] touches)
    {
        (Time.deltaTime, Input.mousePosition, Input.mouseDown, Input.mouseUp, Input.touches) = (1 / 60f, new Vector3(x, y), down, up, touches);
        return Send(script, "Update");
    }

    /// <summary>Returns what was logged.</summary>
    public static string Send(Component script, string message)
    {
        var (writer, standard) = (new StringWriter(), Console.Out);
        Console.SetOut(writer);
        script.SendMessage(message);
        Console.SetOut(standard);
        return writer.ToString();
    }
}

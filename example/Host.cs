using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part that Unity plays: registers the scenes, loads the Lobby, and turns each typed
/// line into the players' buttons and sticks for a frame.
/// </summary>
public static class Host
{
    public static void Start()
    {
        Engine.Reset();
        SceneManager.scenes["Lobby"] = Scenes.Lobby;
        SceneManager.scenes["Game"] = Scenes.Game;
        Engine.Load("Lobby");
    }

    /// <summary>
    /// "show" prints the scene; "wait N" runs N frames; any other line is one frame, on which each
    /// word presses that button, name=value holds an axis and mouse=x,y moves the mouse.
    /// </summary>
    public static void Line(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && words[0] == "show")
        {
            Console.Write(Engine.Show());
            return;
        }
        if (words.Length == 2 && words[0] == "wait")
        {
            for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
            return;
        }
        foreach (string word in words)
        {
            string[] pair = word.Split('=');
            if (pair.Length == 1) Input.Press(word);
            else if (pair[0] == "mouse")
            {
                string[] xy = pair[1].Split(',');
                Input.mousePosition = new Vector3(Number(xy[0]), Number(xy[1]), 0);
            }
            else Input.SetAxis(pair[0], Number(pair[1]));
        }
        Engine.Frame();
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}

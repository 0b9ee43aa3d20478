// The console host does Unity's part: it lays out the scene "Menu", runs frames and passes typed
// taps on to MainScript's handlers, then prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    public const float FrameSeconds = 0.02f;
    static readonly string[] Canvases = { "CanvasStart", "CanvasGO", "CanvasChe", "CanvasSong", "CanvasPlay", "CanvasGuide", "CanvasNen", "CanvasQuit" };
    static readonly string[] Texts = { "TextGO", "EasyGO", "HardGO", "ScoreGO" };
    static readonly string[] Notes = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
    static bool quit;

    public static void Main()
    {
        Application.quitting += () => quit = true;
        Launch();
        Print();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
            Print();
        }
    }

    public static void Launch()
    {
        SceneManager.builders["Menu"] = BuildMenu;
        SceneManager.LoadScene("Menu");
    }

    static void BuildMenu()
    {
        foreach (var name in Canvases) new GameObject(name).AddComponent<Canvas>();
        var game = new GameObject("Game");
        // PlayPiano's 61 notes run from C2 to C7, then come click, finish, fail and high score.
        for (int i = 0; i < 61; i++) game.AddComponent<AudioSource>().clip = new AudioClip(Notes[i % 12] + (2 + i / 12));
        foreach (var name in new[] { "click", "finish", "fail", "high score" }) game.AddComponent<AudioSource>().clip = new AudioClip(name);
        var script = game.AddComponent<MainScript>();
        foreach (var field in typeof(MainScript).GetFields().Where(f => f.FieldType == typeof(Sprite))) field.SetValue(script, new Sprite(field.Name));
        new GameObject("ButtonPlayGame").AddComponent<Image>();
        new GameObject("ImageGO").AddComponent<Image>();
        for (int i = 1; i <= 16; i++) new GameObject("Button" + i).AddComponent<Image>().sprite = script.WhiteS;
        foreach (var name in Texts) new GameObject(name).AddComponent<Text>();
    }

    /// <summary>Advances game time by one frame, scaled by Time.timeScale, and updates the scripts.</summary>
    public static void Frame()
    {
        Time.time += FrameSeconds * Time.timeScale;
        MonoBehaviour.SendToAll("Update");
        Input.keyDown = null;
    }

    /// <summary>Takes one typed line: a handler's name, Escape or "wait S"; then runs one frame.</summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var handler = words.Length == 1 ? typeof(MainScript).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) : null;
        if (words.Length == 2 && words[0] == "wait")
        {
            for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameSeconds); n > 0; n--) Frame();
        }
        else if (line.Trim() == "Escape") Input.keyDown = KeyCode.Escape;
        else if (handler != null) handler.Invoke(GameObject.Find("Game").GetComponent<MainScript>(), null);
        else if (words.Length > 0) Console.WriteLine("unknown: " + line);
        if (!quit) Frame();
    }

    public static string Tile(int button) => GameObject.Find("Button" + button).GetComponent<Image>().sprite.name;
    public static string Shown() => string.Join(" ", Canvases.Where(name => GameObject.Find(name).GetComponent<Canvas>().enabled));
    public static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

    /// <summary>Prints the enabled canvases, the grid with its top row first, and the four texts.</summary>
    public static void Print()
    {
        Console.WriteLine("canvases: " + Shown());
        for (int row = 13; row > 0; row -= 4) Console.WriteLine(string.Join(" ", Enumerable.Range(row, 4).Select(Tile)));
        Console.WriteLine(string.Join(" | ", Texts.Select(TextOf)));
    }
}

// The engine's part for the game of src/: loads the scenes of Scenes.cs on the stand-in of stubs/,
// holds the typed controls for the time each line gives, and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.Boot(Scenes.BuildOrder);
		Console.WriteLine(Play("0"));
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null) Console.WriteLine(Play(line));
	}

	/// <summary>"&lt;seconds&gt; [control ...]" holds the controls that long (one frame at least) and prints the screen; "look" lists the objects.</summary>
	public static string Play(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 1 && words[0] == "look") return Look();
		if (words.Length == 0 || !float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) return "type <seconds> [control ...] or look";
		Input.Hold(words.Skip(1).ToArray());
		for (int frames = Math.Max(1, (int)Math.Round(seconds / Engine.Step)); frames > 0 && !Engine.Quitting; frames--) Engine.Frame();
		if (Time.timeSinceLevelLoad == 0 && !Engine.Quitting)
		{
			// A scene that has just been loaded shows after its first frame, which the released controls don't pass.
			Input.Hold();
			Engine.Frame();
		}
		return Screen();
	}

	public static string Screen()
	{
		var screen = new StringBuilder($"== {Application.loadedLevelName} {UnityEngine.Screen.width}x{UnityEngine.Screen.height}{(Engine.Quitting ? " (quit)" : "")}");
		foreach (var g in Engine.Objects)
		{
			if (g.guiText is { enabled: true } text) screen.Append($"\n  {Colour(text.material.color)}: {text.text}");
			if (g.GetComponent<GUITexture>() is { enabled: true } picture) screen.Append($"\n  texture: {picture.texture?.name}");
		}
		return screen.ToString();
	}

	static string Colour(Color c) => c.Equals(Color.red) ? "red" : c.Equals(Color.white) ? "white" : $"rgba({c.r}, {c.g}, {c.b}, {c.a})";

	static string Look() => string.Join("\n", Engine.Objects.Select(g =>
		$"  {g.name} [{g.tag}] at {g.transform.position} turned {g.transform.eulerAngles}" +
		(g.renderer ? (g.renderer.enabled ? " shown" : " hidden") : "") +
		(g.animation?.playing != null ? " playing " + g.animation.playing : "")));
}

// Plays the game as the example program does: the scenes of Scenes.cs on the engine stand-in, typed lines in, screens out.
using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	/// <summary>What the scripts printed and the audio played.</summary>
	public static StringWriter Log;

	/// <summary>A new game at the title; the game's statics that a new process starts without are cleared.</summary>
	public static void Start()
	{
		Console.SetError(Log = new StringWriter());
		ScoreSystem.StoreCurrentPosition = 0;
		ScoreSystem.FinalTime = 0;
		Engine.Boot(Scenes.BuildOrder);
	}

	public static string Play(params string[] lines)
	{
		string screen = null;
		foreach (var line in lines) screen = Program.Play(line);
		return screen;
	}

	/// <summary>From the title to level_select, as a user types it.</summary>
	public static string Select()
	{
		Start();
		return Play("0 Return", "0 Return");
	}

	/// <summary>Level n through its shortcut on level_select.</summary>
	public static string Level(int n)
	{
		Select();
		return Play("0 LeftAlt Alpha" + n);
	}

	/// <summary>Holds the controls frame by frame until the runner passes x or the run ends.</summary>
	public static string RunTo(float x, string controls = "")
	{
		string screen = Program.Screen();
		while (Player.transform.position.x < x && auto_run.speed != 0) screen = Play("0.02 " + controls);
		return screen;
	}

	/// <summary>Steps into the left lane, clear of the middle lane's puddles, walkers and scaffolding, and runs on to the end.</summary>
	public static string Dodge()
	{
		Play("0.2 Horizontal=-1");
		return RunTo(float.MaxValue);
	}

	public static GameObject Player => GameObject.Find("Player");

	public static GameObject Find(string name) => GameObject.Find(name);

	public static string Clip(string name) => Find(name).animation.playing;
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example host's level as the program does, with the game's settings as at start,
// and sends its events through the host's commands.
public abstract class LevelTest
{
	readonly StringWriter output = new StringWriter();

	protected LevelTest()
	{
		GameConfig.nGameMode = GameMode.Game;
		GameConfig.nGyro = false;
		GameSave.instance.sound = true;
		Time.timeScale = 1;
		Host.quitAsked = false;
		Host.SetScreen(1920, 1080);
		Host.SetTouches(0);
		Console.SetOut(output);
		Program.Start();
	}

	// What the game printed while these commands ran.
	protected string Said(params string[] commands)
	{
		int start = output.ToString().Length;
		foreach (string command in commands) Program.Run(command);
		return output.ToString().Substring(start);
	}

	protected static GameObject Find(string name) => Host.Objects.First(g => g.name == name);

	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
}

using System;
using System.IO;
using GamePlayer;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the player, from a new empty working folder where the game
// keeps PlayerPrefs.txt and Player.log.
public abstract class Play : IDisposable {
	readonly string home = Directory.GetCurrentDirectory();
	readonly string folder = Directory.CreateTempSubdirectory("game").FullName;
	StringWriter output;
	Player player;

	protected Play() {
		Directory.SetCurrentDirectory(folder);
		Engine.Reset();
	}

	public void Dispose() {
		Directory.SetCurrentDirectory(home);
		Directory.Delete(folder, true);
	}

	// Starts the game at the splash or in the named scene; returns what it printed.
	protected string Start(string scene = null) {
		output = new StringWriter();
		player = new Player(output, scene);
		return output.ToString();
	}

	// Types the commands; returns what they printed.
	protected string Run(params string[] lines) {
		int mark = output.GetStringBuilder().Length;
		foreach (var line in lines)
			player.Run(line);
		return output.ToString().Substring(mark);
	}

	// Progress saved by an earlier play.
	protected static void Saved(string key, int value) {
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	protected static int Pref(string key) {
		return PlayerPrefs.GetInt(key);
	}

	protected static T Get<T>(string path) {
		return GameObject.Find(path).GetComponent<T>();
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time, each from a fresh boot.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Boots the host and runs commands, returning what the game printed.</summary>
public static class Game
{
	public static readonly string [] Running = { "tap IsClickOnPlay", "tap IsCLickTapToStart", "wait 1" };

	static StringWriter output;

	public static string Play (params string [] commands)
	{
		Console.SetOut (output = new StringWriter ());
		Host.Boot ();
		return Then (commands);
	}

	public static string Then (params string [] commands)
	{
		int start = output.GetStringBuilder ().Length;
		foreach (var command in commands) {
			Host.Run (command);
		}
		return output.ToString ().Substring (start);
	}

	/// <summary>The printed lines that start with the given text.</summary>
	public static string [] Lines (string printed, string start) => Array.FindAll (printed.Split ('\n'), l => l.StartsWith (start));

	public static string Scale (string name) => Host.Find (name).transform.localScale.ToString ();

	public static int Anim => Host.Find ("Player").GetComponent<Animator> ().GetInteger ("LadyGaga");
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements.Android;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The game started as the host starts it, from empty prefs in a file of its own that goes at the
/// end; run types the host's commands and returns what they print.
/// </summary>
public sealed class Play : IDisposable
{
	readonly string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");

	public Play ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefs);
		AdNetworks.onScreen.Clear ();
		restart ();
	}

	public string restart () { return capture (Host.start); }

	public string run (params string[] lines) { return capture (() => Array.ForEach (lines, Host.run)); }

	public string menu () { return run ("wait 3"); }

	public string level (int stage) { return run ("wait 3", "click MenuManager showLevelsPanel", "click MenuManager chooseLevel " + stage, "click MenuManager loadScene GamePlay", "wait 1"); }

	/// <summary>Each shot fired and hit in the ring given, then the time for the level to be judged.</summary>
	public string shots (params string[] rings)
	{
		return run (rings.SelectMany (ring => new[] { "fire", "wait 1", "hit " + ring, "wait 4" }).Concat (new[] { "wait 3" }).ToArray ());
	}

	public static T get<T> () where T : Component { return Engine.find<T> (); }

	public static GameObject find (string name) { return Engine.all.First (o => o.name == name); }

	public static string text (string name) { return find (name).GetComponent<Text> ().text; }

	public static int pref (string key) { return PlayerPrefs.GetInt (key, 0); }

	static string capture (Action action)
	{
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	public void Dispose () { File.Delete (prefs); }
}

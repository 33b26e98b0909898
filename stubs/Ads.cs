// Stand-in for the ad networks' plug-ins (AdMob, Heyzap, Unity Ads), which can't be had here. It
// shows nothing: it writes each ad put on or taken off the screen as a line, keeps what is on
// screen, and has no ad loaded, so no interstitial or video plays. Only a test's own call to load
// gives it one, with the result that a video ends with.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements.Android
{
	public enum ShowResult { Finished, Skipped, Failed }

	public static class AdNetworks
	{
		public static readonly List<string> onScreen = new List<string> ();
		static readonly Dictionary<string, ShowResult> loaded = new Dictionary<string, ShowResult> ();

		public static void load (string ad, ShowResult result) { loaded[ad] = result; }

		public static void show (string ad)
		{
			Console.WriteLine ("ad: " + ad + " shown");
			if (!onScreen.Contains (ad))
				onScreen.Add (ad);
		}

		public static void hide (string ad)
		{
			if (onScreen.Remove (ad))
				Console.WriteLine ("ad: " + ad + " hidden");
		}

		/// <summary>Plays a loaded full-screen ad and hands on how it ended; false when none is loaded.</summary>
		public static bool play (string ad, Action<ShowResult> onEnd = null)
		{
			ShowResult result;
			if (!loaded.TryGetValue (ad, out result))
				return false;
			loaded.Remove (ad);
			Console.WriteLine ("ad: " + ad + " played, " + result);
			if (onEnd != null)
				onEnd (result);
			return true;
		}
	}
}

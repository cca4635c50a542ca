// Stand-in for the Everyplay SDK (game replays): keeps the recording's metadata in memory and writes
// each call to the console. No video and no network; a plain replacement.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	static Dictionary<string, object> recording, lastRecording;

	public static void StartRecording ()
	{
		recording = new Dictionary<string, object> ();
		Console.WriteLine ("everyplay: recording started");
	}

	public static void SetMetadata (string key, object value)
	{
		if (recording != null) {
			recording [key] = value;
		}
		Console.WriteLine ("everyplay: metadata " + key + " " + value);
	}

	public static void StopRecording ()
	{
		if (recording != null) {
			lastRecording = recording;
			recording = null;
		}
		Console.WriteLine ("everyplay: recording stopped");
	}

	public static void PlayLastRecording ()
	{
		if (lastRecording == null) {
			Console.WriteLine ("everyplay: no recording to play");
			return;
		}
		List<string> metadata = new List<string> ();
		foreach (KeyValuePair<string, object> pair in lastRecording) {
			metadata.Add (pair.Key + " " + pair.Value);
		}
		Console.WriteLine ("everyplay: playing the last recording, " + string.Join (", ", metadata));
	}
}

// Stand-in for the replay-sharing SDK (not its code): a recording flag, and each call printed.
using UnityEngine;

public static class Everyplay
{
	internal static bool recording;

	public static bool IsRecording()
	{
		Engine.Print("Everyplay.IsRecording: " + recording);
		return recording;
	}

	public static void StartRecording()
	{
		recording = true;
		Engine.Print("Everyplay.StartRecording");
	}

	public static void StopRecording()
	{
		recording = false;
		Engine.Print("Everyplay.StopRecording");
	}

	public static void PlayLastRecording()
	{
		Engine.Print("Everyplay.PlayLastRecording");
	}

	public static void Show()
	{
		Engine.Print("Everyplay.Show");
	}
}

using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the start's commands on a clean state, as the program does, and reads the scene.
/// </summary>
public class Game
{
	public Game ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		Scenes.Register ();
		Run ("load MainMenu");
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	public string Run (params string[] lines)
	{
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			foreach (string line in lines) {
				Commands.Run (line);
			}
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	public string Text (string name)
	{
		GameObject item = Scenes.Named (name);
		return item.GetComponent<Text> () != null ? item.GetComponent<Text> ().text : item.GetComponent<TextMesh> ().text;
	}

	public bool On (string name)
	{
		return Scenes.Named (name).active;
	}

	public Button Button (string name)
	{
		return Scenes.Named (name).GetComponent<Button> ();
	}
}

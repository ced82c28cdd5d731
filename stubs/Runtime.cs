// Stand-in for Unity's static services: UnityEngine.Time, Input, KeyCode, Application, Debug,
// AudioListener and PlayerPrefs. Time and input come from the frame loop in Engine.cs; PlayerPrefs
// is a real key/value store kept for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime {
			get { return Engine.FrameTime * timeScale; }
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// True in the one frame after the key was pressed.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.KeysDown.Contains (key);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Only asks for the scene: it changes at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Engine.Pending = name;
		}

		public static string loadedLevelName {
			get { return Engine.Loaded; }
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			values[key] = value;
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static float GetFloat (string key)
		{
			return values.TryGetValue (key, out object value) && value is float number ? number : 0f;
		}

		public static string GetString (string key)
		{
			return values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}

		/// <summary>
		/// Not Unity's: every saved key and value in key order, for the start's show command.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, object>> All ()
		{
			return values;
		}
	}
}

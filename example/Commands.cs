// The start's commands: one a line, each passing on what a player or the physics would do, then
// ending the frame as the engine would, so a scene asked for opens.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Commands
	{
		public static void Run (string line)
		{
			// At most three words are taken: the command, a name, and the rest of the line with
			// its spaces, so "pref Name My Car" gives the value "My Car".
			string[] words = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				// A blank line returns before LoadPending and prints nothing.
				return;
			}
			// The scene is read before the command runs, so a change made by it can be reported at
			// the end.
			string scene = Application.loadedLevelName;
			string name = words.Length > 1 ? words[1] : "";
			switch (words[0]) {
			case "load":
				// LoadLevel only records the name; the LoadPending call at the end of Run builds
				// the scene at once, without waiting for a frame.
				Application.LoadLevel (name);
				break;
			case "click":
				// Clickable prints why and returns null for a missing, inactive or disabled
				// button, and the null-conditional keeps that from throwing.
				Button button = Clickable (name)?.GetComponent<Button> ();
				if (button != null) {
					button.onClick.Invoke ();
				}
				break;
			case "press":
			case "release":
				HoldButton hold = Clickable (name)?.GetComponent<HoldButton> ();
				if (hold != null) {
					(words[0] == "press" ? hold.press : hold.release) ();
				}
				break;
			case "key":
				// An unknown key name makes Enum.Parse throw ArgumentException, which Program
				// reports as an unknown key.
				Engine.PressKey (Enum.Parse<KeyCode> (name));
				break;
			case "frames":
				Frames (int.Parse (name));
				break;
			case "wait":
				// Seconds become whole frames at FrameTime 0.02: "wait 0.5" runs 25 frames.
				// Time.timeScale does not change the count.
				Frames ((int)Math.Round (float.Parse (name) / Engine.FrameTime));
				break;
			case "slide":
				GameObject car = Car ();
				if (car != null) {
					// The velocity is 10 along the car's forward, turned by the given degrees
					// about y: with no rotation, "slide 90" turns (0, 0, 1) into a velocity of
					// (10, 0, 0).
					car.GetComponent<Rigidbody> ().velocity = Quaternion.Euler (0, float.Parse (name), 0) * car.transform.forward * 10;
				}
				break;
			case "hit":
			case "free":
				// Every script on the car gets the message with an empty Collision; a scene
				// without a Rigidbody car only prints a notice.
				Car ()?.SendMessage (words[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit", new Collision ());
				break;
			case "trigger":
				Trigger (name);
				break;
			case "pref":
				// A missing value is passed as an empty string, which Pref stores as a string.
				Pref (name, words.Length > 2 ? words[2] : "");
				break;
			case "show":
				Show (name);
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
			// This runs after every command, so a load asked for by the command or by a click
			// handler takes effect now. Frames already call it each frame, and a second call finds
			// Pending cleared and does nothing.
			Engine.LoadPending ();
			if (Application.loadedLevelName != scene) {
				// For example, "scene Map" is printed after a level button opens the map.
				Console.WriteLine ("scene " + Application.loadedLevelName);
			}
		}

		static void Frames (int count)
		{
			// A count of zero or less runs no frames.
			for (int frame = 0; frame < count; frame++) {
				Engine.Frame ();
			}
		}

		/// <summary>
		/// The button object of that name, if its object is active and its Button enabled.
		/// </summary>
		static GameObject Clickable (string name)
		{
			GameObject item = Scenes.Named (name);
			Button button = item?.GetComponent<Button> ();
			// Named also returns inactive objects, so the active check is made here.
			if (button == null || !item.active || !button.enabled) {
				Console.WriteLine (name + " is not clickable");
				return null;
			}
			return item;
		}

		static GameObject Car ()
		{
			GameObject car = Scenes.Named ("Car");
			// The Garage scene's Car has no Rigidbody, so slide, hit and trigger there print this
			// notice.
			if (car?.GetComponent<Rigidbody> () == null) {
				Console.WriteLine ("no car in this scene");
				return null;
			}
			return car;
		}

		static void Trigger (string name)
		{
			GameObject car = Car ();
			GameObject target = Scenes.Named (name);
			// The car is checked first, so a scene without one reports only that.
			if (car == null) {
				return;
			}
			if (target == null || !target.active) {
				Console.WriteLine (name + " is not active");
				return;
			}
			// A target without a Collider gets one added, so later triggers on it reuse that
			// Collider; its name is the target's name.
			car.SendMessage ("OnTriggerEnter", target.GetComponent<Collider> () ?? target.AddComponent<Collider> ());
		}

		static void Pref (string key, string value)
		{
			// The order decides the stored type: "3" and "-1" become ints, "2.5" a float,
			// "Completed" a string. GetInt, GetFloat and GetString read only their own type.
			if (int.TryParse (value, out int number)) {
				PlayerPrefs.SetInt (key, number);
			} else if (float.TryParse (value, out float fraction)) {
				PlayerPrefs.SetFloat (key, fraction);
			} else {
				PlayerPrefs.SetString (key, value);
			}
		}

		/// <summary>
		/// Prints the objects whose names start with prefix, one a line, then the engine's state
		/// and the saved preferences.
		/// </summary>
		static void Show (string prefix)
		{
			foreach (GameObject item in Engine.Objects) {
				// An empty prefix matches every object.
				if (!item.name.StartsWith (prefix, StringComparison.Ordinal)) {
					continue;
				}
				string line = item.name + (item.active ? " on" : " off");
				if (item.GetComponent<Text> () != null) {
					line += " \"" + item.GetComponent<Text> ().text + "\"";
				}
				if (item.GetComponent<TextMesh> () != null) {
					line += " \"" + item.GetComponent<TextMesh> ().text + "\"";
				}
				Button button = item.GetComponent<Button> ();
				if (button != null) {
					// The colour is printed through Color.ToString as RGBA values.
					line += (button.enabled ? " enabled " : " disabled ") + button.image.color;
				}
				Console.WriteLine (line + " at " + item.transform.position);
			}
			RCC_Settings settings = RCC_Settings.Instance;
			Console.WriteLine ("timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
			Console.WriteLine ("RCC " + settings.behaviorType + ", steering wheel " + settings.useSteeringWheelForSteering + ", accelerometer " + settings.useAccelerometerForSteering);
			// Prefs come out in ordinal key order, because the store is sorted.
			foreach (KeyValuePair<string, object> pref in PlayerPrefs.All ()) {
				Console.WriteLine ("pref " + pref.Key + " " + pref.Value);
			}
		}
	}
}

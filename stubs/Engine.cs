// Not Unity's API: the stand-in's frame loop, which plays the engine's part for the start. It holds
// the registered scenes and the loaded scene's objects, calls Start and Update on the scripts,
// resumes coroutines in scaled time and switches scenes at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		static double clock;

		internal static HashSet<KeyCode> KeysDown = new HashSet<KeyCode> ();
		internal static string Pending;
		internal static string Loaded = "";

		/// <summary>
		/// The loaded scene's objects, active or not, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects {
			get { return objects; }
		}

		/// <summary>
		/// Names a scene: loading it makes its objects anew with build.
		/// </summary>
		public static void Register (string name, Action build)
		{
			scenes[name] = build;
		}

		public static void PressKey (KeyCode key)
		{
			pressed.Add (key);
		}

		/// <summary>
		/// One frame: Start for the scripts that have not started, Update for every script on an
		/// active object, the coroutines whose wait is over, then the scene change asked for.
		/// </summary>
		public static void Frame ()
		{
			KeysDown = pressed;
			pressed = new HashSet<KeyCode> ();
			clock += Time.deltaTime;

			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject item in objects.ToArray ()) {
				foreach (Component component in item.components) {
					if (item.active && component is MonoBehaviour script) {
						scripts.Add (script);
					}
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.gameObject.active) {
					Call (script, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (routine.resumeAt <= clock + 0.0001 && !Advance (routine)) {
					routines.Remove (routine);
				}
			}
			KeysDown.Clear ();
			LoadPending ();
		}

		/// <summary>
		/// Switches to the scene asked for, if any: the old objects and coroutines are gone and the
		/// new scene is built. An unknown name is reported and nothing changes.
		/// </summary>
		public static void LoadPending ()
		{
			string name = Pending;
			Pending = null;
			if (name == null) {
				return;
			}
			if (!scenes.TryGetValue (name, out Action build)) {
				Console.WriteLine ("unknown scene: " + name);
				return;
			}
			objects = new List<GameObject> ();
			routines.Clear ();
			Loaded = name;
			build ();
		}

		internal static void Add (GameObject item)
		{
			objects.Add (item);
		}

		internal static void Call (Component target, string method, object argument)
		{
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				object[] arguments = info.GetParameters ().Length == 0 ? null : new object[] { argument };
				info.Invoke (target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}

		internal static void StartCoroutine (IEnumerator routine)
		{
			Routine started = new Routine { steps = routine };
			if (Advance (started)) {
				routines.Add (started);
			}
		}

		static bool Advance (Routine routine)
		{
			if (!routine.steps.MoveNext ()) {
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			return true;
		}

		class Routine
		{
			public IEnumerator steps;
			public double resumeAt;
		}
	}
}

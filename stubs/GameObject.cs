// Stand-in for Unity's scene objects (UnityEngine.GameObject, Component, Behaviour, MonoBehaviour,
// Transform, Rigidbody, Collider, Collision, TextMesh). Unity cannot run here; this holds only what
// the scripts call and what the start needs to build a scene. See Engine.cs for the frame loop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform = new Transform ();
		internal readonly List<Component> components = new List<Component> ();
		bool activeSelf = true;

		/// <summary>
		/// A new object belongs to the scene being loaded, as in Unity.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			Engine.Add (this);
		}

		public bool active {
			get { return activeSelf; }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every script of this object, as
		/// the physics messages reach them.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour) {
					Engine.Call (component, methodName, value);
				}
			}
		}

		/// <summary>
		/// Finds an active object of the loaded scene by its exact name, else null.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject found in Engine.Objects) {
				if (found.activeSelf && found.name == name) {
					return found;
				}
			}
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the engine resumes it when its wait is over.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (routine);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public string name {
			get { return gameObject.name; }
		}
	}

	public class Collision
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}

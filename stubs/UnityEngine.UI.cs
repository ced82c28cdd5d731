// Stand-in for Unity's UI components (UnityEngine.UI.Text, Button, Image): the text, a button's
// enabled flag, its image colour and its click listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image
	{
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public Image image = new Image ();
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call)
			{
				listeners.Add (call);
			}

			public void Invoke ()
			{
				foreach (Action call in listeners) {
					call ();
				}
			}
		}
	}
}

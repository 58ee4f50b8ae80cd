// Stand-in for UnityEngine.UI (Unity's UI system): text, images, buttons and input fields that
// hold their values; the host clicks buttons and ends edits.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {

	public class UnityEvent {
		List<Action> listeners = new List<Action> ();

		/// <summary>
		/// Takes plain Action delegates here, where Unity takes UnityAction; a lambda or method
		/// group converts to either.
		/// </summary>
		public void AddListener (Action call) {
			listeners.Add (call);
		}

		public void Invoke () {
			foreach (Action call in listeners.ToArray ()) {
				UnityHost.Guard (call);
			}
		}
	}

	public class UnityEvent<T> {
		List<Action<T>> listeners = new List<Action<T>> ();

		public void AddListener (Action<T> call) {
			listeners.Add (call);
		}

		public void Invoke (T arg) {
			foreach (Action<T> call in listeners.ToArray ()) {
				UnityHost.Guard (() => call (arg));
			}
		}
	}
}

namespace UnityEngine.UI {
	using UnityEngine.Events;

	public class Text : Behaviour {
		public string text = string.Empty;
		public Color color = Color.black;
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
	}

	public class InputField : Behaviour {
		public string text = string.Empty;
		public UnityEvent<string> onEndEdit = new UnityEvent<string> ();
	}
}

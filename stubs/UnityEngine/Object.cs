// Stand-in for UnityEngine (the Unity engine that hosts the game): objects, components and their
// lifecycle, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static void Destroy (Object obj) {
			UnityHost.Destroy (obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		/// <summary>
		/// Only a GameObject can be copied here, and its children are not copied; Unity also clones
		/// a component passed in, along with its whole child hierarchy.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelfFlag = source.activeSelfFlag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour mb) {
					mb.awoken = false;
					mb.started = false;
				}
				copy.components.Add (clone);
				UnityHost.Added (clone);
			}
			return copy;
		}

		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool (Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		public override bool Equals (object other) {
			return this == (other as Object);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object {
		public Transform transform;
		public string tag = "Untagged";
		internal bool activeSelfFlag = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new RectTransform ();
			transform.gameObject = this;
			components.Add (transform);
			UnityHost.objects.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return activeSelfFlag; }
		}

		public bool activeInHierarchy {
			get { return !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			UnityHost.SetActive (this, value);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			UnityHost.Added (c);
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T found && !c.destroyed) {
					return found;
				}
			}
			return default (T);
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			SendMessage (methodName, null, options);
		}

		/// <summary>
		/// The options argument is ignored here, whereas Unity logs an error under RequireReceiver
		/// when no component has the method.
		/// </summary>
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			foreach (Component c in components.ToArray ()) {
				UnityHost.Call (c, methodName, value, value != null);
			}
		}

		/// <summary>
		/// Matches the whole name only, so a path such as "Parent/Child" finds nothing here, unlike
		/// Unity, which follows the path.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject go in UnityHost.objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return UnityHost.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		/// <summary>
		/// A plain field that does not follow the parent, unlike Unity, where moving a parent moves
		/// its children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	public class Behaviour : Component {
		bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value) {
					return;
				}
				enabledFlag = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.activeInHierarchy) {
					UnityHost.Call (mb, value ? "OnEnable" : "OnDisable", null, false);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			UnityHost.Schedule (this, methodName, time);
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			return UnityHost.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName) {
			return StartCoroutine ((IEnumerator)UnityHost.Call (this, methodName, null, false));
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitingFor;
		internal int frame;
		internal bool done;
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}
}

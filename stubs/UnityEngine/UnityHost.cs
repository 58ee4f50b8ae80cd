// Stand-in for the Unity engine's player loop: frames, scene loading, messages, Invoke and
// coroutines. The host program (example/) drives it; the game only sees Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class UnityHost {
		public static float step = 1f / 30f;
		public static Action<string> sceneBuilder;
		public static TextWriter log = Console.Error;
		public static bool quit;

		internal static List<GameObject> objects = new List<GameObject> ();
		static List<Component> fresh = new List<Component> ();
		static bool building;
		static List<Object> toDestroy = new List<Object> ();
		static List<Coroutine> routines = new List<Coroutine> ();
		static List<Timer> timers = new List<Timer> ();
		internal static int frameCount;
		static string pendingLevel;
		static AsyncOperation pendingAsync;

		class Timer {
			public float at;
			public int frame;
			public Action action;
		}

		public static void LoadScene (string sceneName) {
			foreach (GameObject go in objects.ToArray ()) {
				if (!go.kept && go.transform.parent == null) {
					DestroyNow (go);
				}
			}
			Application.loadedLevelName = sceneName;
			Time.timeSinceLevelLoad = 0;
			building = true;
			sceneBuilder (sceneName);
			building = false;
			List<Component> woken = fresh;
			fresh = new List<Component> ();
			foreach (Component c in woken) {
				if (!c.destroyed && c.gameObject.activeInHierarchy) {
					Wake (c);
				}
			}
		}

		/// <summary>
		/// Runs one frame: Start, Update, due Invokes and coroutines, then the end of the frame.
		/// </summary>
		public static void Frame () {
			Input.NextFrame ();
			// Each frame here advances time by the fixed step (1/30 s by default) times timeScale,
			// unlike Unity, where deltaTime is the measured duration of the previous frame.
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour mb in Behaviours ()) {
				if (Running (mb) && mb.awoken && !mb.started) {
					mb.started = true;
					IEnumerator routine = Call (mb, "Start", null, false) as IEnumerator;
					if (routine != null) {
						StartCoroutine (mb, routine);
					}
				}
			}
			foreach (MonoBehaviour mb in Behaviours ()) {
				if (Running (mb) && mb.started) {
					Call (mb, "Update", null, false);
				}
			}
			foreach (Timer timer in timers.ToArray ()) {
				if ((timer.at < 0 ? timer.frame < frameCount : timer.at <= Time.time) && timers.Remove (timer)) {
					Guard (timer.action);
				}
			}
			Resume (false);
			Resume (true);
			foreach (Object obj in toDestroy.ToArray ()) {
				DestroyNow (obj);
			}
			toDestroy.Clear ();
			frameCount++;
			if (pendingLevel != null) {
				string level = pendingLevel;
				AsyncOperation async = pendingAsync;
				pendingLevel = null;
				pendingAsync = null;
				LoadScene (level);
				if (async != null) {
					async.isDone = true;
				}
			}
		}

		/// <summary>
		/// Calls a method by name on a component, private ones too, with one argument or none, as
		/// Unity's messages do; an exception is logged and the frame goes on.
		/// </summary>
		public static object Call (Component target, string methodName, object arg, bool hasArg) {
			for (int pass = 0; pass < 2; pass++) {
				int wanted = (hasArg ? 1 : 0) ^ pass;
				for (Type t = target.GetType (); t != null; t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == methodName && m.GetParameters ().Length == wanted) {
							object result = null;
							Guard (() => result = m.Invoke (target, wanted == 1 ? new object[] { Convert (arg, m.GetParameters ()[0].ParameterType) } : null));
							return result;
						}
					}
				}
			}
			return null;
		}

		static object Convert (object arg, Type type) {
			if (arg != null && type.IsPrimitive && arg.GetType () != type) {
				return System.Convert.ChangeType (arg, type);
			}
			return arg;
		}

		public static void Guard (Action action) {
			try {
				action ();
			} catch (TargetInvocationException e) {
				log.WriteLine ("Exception: " + e.InnerException);
			} catch (Exception e) {
				log.WriteLine ("Exception: " + e);
			}
		}

		/// <summary>
		/// Runs action after delay seconds of scaled time; a zero delay means the next frame, even
		/// while time is stopped.
		/// </summary>
		public static void Later (float delay, Action action) {
			timers.Add (new Timer { at = delay > 0 ? Time.time + delay : -1, frame = frameCount, action = action });
		}

		internal static void Schedule (MonoBehaviour mb, string methodName, float delay) {
			Later (delay, () => {
				if (!mb.destroyed) {
					Call (mb, methodName, null, false);
				}
			});
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			Coroutine co = new Coroutine { routine = routine, owner = owner };
			Step (co);
			if (!co.done) {
				routines.Add (co);
			}
			return co;
		}

		static void Step (Coroutine co) {
			bool more = false;
			Guard (() => more = co.routine.MoveNext ());
			co.done = !more;
			co.frame = frameCount;
			co.waitingFor = more ? co.routine.Current : null;
			if (co.waitingFor is WaitForSeconds wait) {
				wait.until = Time.time + wait.seconds;
			}
		}

		static void Resume (bool endOfFrame) {
			foreach (Coroutine co in routines.ToArray ()) {
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) {
					routines.Remove (co);
					continue;
				}
				object w = co.waitingFor;
				bool ready = endOfFrame ? w is WaitForEndOfFrame
					: (w == null && co.frame < frameCount) || (w is WaitForSeconds s && s.until <= Time.time) || (w is AsyncOperation a && a.isDone) || (w is Coroutine c && c.done);
				if (ready) {
					Step (co);
					if (co.done) {
						routines.Remove (co);
					}
				}
			}
		}

		/// <summary>
		/// An object kept outside the scene, for Instantiate.
		/// </summary>
		public static GameObject Prefab (string name) {
			GameObject go = new GameObject (name);
			objects.Remove (go);
			return go;
		}

		internal static void RequestLevel (string sceneName, AsyncOperation async) {
			pendingLevel = sceneName;
			pendingAsync = async;
		}

		internal static void Added (Component c) {
			if (building) {
				fresh.Add (c);
			} else if (c.gameObject.activeInHierarchy) {
				Wake (c);
			}
		}

		static void Wake (Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken) {
				return;
			}
			mb.awoken = true;
			Call (mb, "Awake", null, false);
			if (mb.enabled && !mb.destroyed) {
				Call (mb, "OnEnable", null, false);
			}
		}

		internal static void SetActive (GameObject go, bool value) {
			bool was = go.activeInHierarchy;
			go.activeSelfFlag = value;
			if (!building && was != go.activeInHierarchy) {
				Propagate (go, value);
			}
		}

		static void Propagate (GameObject go, bool active) {
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) {
					continue;
				}
				if (active && !mb.awoken) {
					Wake (mb);
				} else if (mb.awoken && mb.enabled) {
					Call (mb, active ? "OnEnable" : "OnDisable", null, false);
				}
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				if (child.gameObject.activeSelfFlag) {
					Propagate (child.gameObject, active);
				}
			}
		}

		internal static void Destroy (Object obj) {
			if (obj != null && !toDestroy.Contains (obj)) {
				toDestroy.Add (obj);
			}
		}

		static void DestroyNow (Object obj) {
			if (obj.destroyed) {
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null && !(obj is Component)) {
				obj.destroyed = true;
				return;
			}
			if (go == null) {
				Component c = (Component)obj;
				Ending (c);
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				DestroyNow (child.gameObject);
			}
			foreach (Component c in go.components.ToArray ()) {
				Ending (c);
				c.destroyed = true;
			}
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove (go);
		}

		static void Ending (Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken) {
				if (mb.enabled && mb.gameObject.activeInHierarchy) {
					Call (mb, "OnDisable", null, false);
				}
				Call (mb, "OnDestroy", null, false);
			}
		}

		public static List<T> FindAll<T> () {
			List<T> found = new List<T> ();
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component c in go.components) {
					if (c is T t && !c.destroyed) {
						found.Add (t);
					}
				}
			}
			return found;
		}

		static List<MonoBehaviour> Behaviours () {
			return FindAll<MonoBehaviour> ();
		}

		static bool Running (MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}
	}
}

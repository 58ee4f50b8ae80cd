// Stand-in for UnityEngine's static services: time, input, scenes, screen, log, random numbers,
// PlayerPrefs (kept in a file) and Resources (read from the Resources folder beside the game).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;
		public static float time;
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();

		/// <summary>
		/// The host presses a key; it is down during the next frame.
		/// </summary>
		public static void Press (KeyCode key) {
			pressed.Add (key);
		}

		internal static void NextFrame () {
			keysDown = pressed;
			pressed = new HashSet<KeyCode> ();
		}

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}
	}

	public class AsyncOperation {
		public bool isDone;
	}

	public class WaitForSeconds {
		internal float seconds;
		internal float until;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	public static class Application {
		public static string loadedLevelName = string.Empty;

		public static void LoadLevel (string name) {
			UnityHost.RequestLevel (name, null);
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			AsyncOperation async = new AsyncOperation ();
			UnityHost.RequestLevel (name, async);
			return async;
		}

		public static void Quit () {
			UnityHost.quit = true;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed here at 1280 by 720, where Unity reports the actual screen size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class SystemInfo {
		/// <summary>
		/// A fixed value here, where Unity gives an identifier for the running device.
		/// </summary>
		public static string deviceUniqueIdentifier = "device-0001";
	}

	public enum AndroidActivityIndicatorStyle {
		DontShow = -1,
		Large = 0,
		InversedLarge = 1,
		Small = 2,
		InversedSmall = 3
	}

	public static class Handheld {
		public static bool activityIndicator;
		public static bool activityIndicatorShown;

		/// <summary>
		/// Does nothing here; Unity sets the indicator style used on Android.
		/// </summary>
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
		}

		public static void StartActivityIndicator () {
			activityIndicator = true;
			activityIndicatorShown = true;
		}

		public static void StopActivityIndicator () {
			activityIndicator = false;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			UnityHost.log.WriteLine (message);
		}

		public static void LogError (object message) {
			UnityHost.log.WriteLine ("Error: " + message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static void InitState (int seed) {
			random = new System.Random (seed);
		}

		/// <summary>
		/// The upper bound is excluded, and equal bounds give the lower one.
		/// </summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		/// <summary>
		/// Both bounds are included.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class PlayerPrefs {
		public static string path;
		static Dictionary<string, Dictionary<string, JsonElement>> stored;

		static Dictionary<string, JsonElement> Kind (string kind) {
			if (stored == null) {
				stored = File.Exists (path)
					? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, JsonElement>>> (File.ReadAllText (path))
					: new Dictionary<string, Dictionary<string, JsonElement>> ();
			}
			if (!stored.ContainsKey (kind)) {
				stored [kind] = new Dictionary<string, JsonElement> ();
			}
			return stored [kind];
		}

		/// <summary>
		/// Every set rewrites the whole file, where Unity keeps changes in memory until Save is
		/// called or the app quits.
		/// </summary>
		static void Set (string kind, string key, object value) {
			foreach (string other in new[] { "int", "float", "string" }) {
				Kind (other).Remove (key);
			}
			Kind (kind) [key] = JsonSerializer.SerializeToElement (value);
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			File.WriteAllText (path, JsonSerializer.Serialize (stored));
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return Kind ("int").TryGetValue (key, out JsonElement v) ? v.GetInt32 () : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return Kind ("float").TryGetValue (key, out JsonElement v) ? v.GetSingle () : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			return Kind ("string").TryGetValue (key, out JsonElement v) ? v.GetString () : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Set ("int", key, value);
		}

		public static void SetFloat (string key, float value) {
			Set ("float", key, value);
		}

		public static void SetString (string key, string value) {
			Set ("string", key, value);
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		/// <summary>
		/// Only .txt files become TextAssets and .png files Sprites; Unity also reads other text
		/// extensions, such as .json or .bytes, as TextAssets.
		/// </summary>
		public static Object Load (string path) {
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			if (!Directory.Exists (folder)) {
				return null;
			}
			foreach (string file in Directory.GetFiles (folder, Path.GetFileName (path) + ".*")) {
				if (Path.GetFileNameWithoutExtension (file) != Path.GetFileName (path)) {
					continue;
				}
				if (file.EndsWith (".txt")) {
					return new TextAsset { name = Path.GetFileName (path), text = File.ReadAllText (file) };
				}
				if (file.EndsWith (".png")) {
					return new Sprite { name = Path.GetFileName (path) };
				}
			}
			return null;
		}

		public static Object Load (string path, Type systemTypeInstance) {
			Object found = Load (path);
			return systemTypeInstance.IsInstanceOfType (found) ? found : null;
		}

		public static T Load<T> (string path) where T : Object {
			return Load (path) as T;
		}
	}
}

// The example host: plays Unity's part for the game's scripts. It builds each scene's objects
// (Scenes.cs), runs frames of 1/30 s and reads one command a line from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using com.dallenor.muteplugins;

/// <summary>
/// Every command shares two pieces of state. The first is the writer that host replies go to. The
/// second is a pause flag that stops frames from running while commands are still accepted.
/// </summary>
public static class Host {
	/// <summary>
	/// Set by Open. Every host reply goes here: unknown commands, unclickable names, missing
	/// objects and the Show report. The game's own log goes to UnityHost.log instead.
	/// </summary>
	static TextWriter output;
	/// <summary>
	/// Set by the pause command. While it is true, Frames runs nothing, so commands are still
	/// dispatched but the game clock does not advance.
	/// </summary>
	static bool paused;

	/// <summary>
	/// The prefs path comes from WORDWHEEL_PREFS, or else from .wordwheel/playerprefs.json under
	/// the user profile. The language comes from the first argument and defaults to EN. The exit
	/// code is 0 whether input ran out or the game quit.
	/// </summary>
	public static int Main (string[] args) {
		string prefs = Environment.GetEnvironmentVariable ("WORDWHEEL_PREFS")
			?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".wordwheel", "playerprefs.json");
		// Open must run before Boot. Loading the Boot scene calls the scene builder, and its
		// scripts may already log and read PlayerPrefs.
		Open (prefs, Console.Out, Console.Error);
		Boot (args.Length > 0 ? args [0] : "EN");
		string line;
		// The loop ends at end of input or when Do returns false, which happens after quit or once
		// the game itself has quit.
		while ((line = Console.In.ReadLine ()) != null && Do (line)) {
		}
		return 0;
	}

	/// <summary>
	/// Wires the shared state that every later call relies on: replies, the game's log, the prefs
	/// file and the callback UnityHost uses to build a scene by name.
	/// </summary>
	public static void Open (string prefsPath, TextWriter outputWriter, TextWriter log) {
		output = outputWriter;
		UnityHost.log = log;
		PlayerPrefs.path = prefsPath;
		UnityHost.sceneBuilder = Scenes.Build;
	}

	/// <summary>
	/// Builds the Boot scene with the language ticked (EN, DE, IN or BM) and runs its first frames.
	/// </summary>
	public static void Boot (string language) {
		// The value is upper-cased so that "de" matches the DE check in Scenes. A language outside
		// the four leaves every language flag false.
		Scenes.language = language.ToUpper ();
		UnityHost.LoadScene ("Boot");
		// Frames stops early on quit or pause, so fewer than three frames may run.
		Frames (3);
	}

	/// <summary>
	/// Runs up to count frames. It stops as soon as the game quits or is paused, and a count of
	/// zero or less runs none.
	/// </summary>
	static void Frames (int count) {
		// A paused Android app runs no frames until it regains focus.
		for (int i = 0; i < count && !UnityHost.quit && !paused; i++) {
			UnityHost.Frame ();
		}
	}

	/// <summary>
	/// Runs one command; false once the game has quit or was told to.
	/// </summary>
	public static bool Do (string line) {
		// Splitting on spaces with empty entries removed treats runs of spaces as one. The
		// rejoined rest keeps single spaces, so "click  Play  Button" targets "Play Button".
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line runs no frame and keeps the loop going.
		if (words.Length == 0) {
			return true;
		}
		string rest = string.Join (" ", words.Skip (1));
		// Each case that breaks falls through to one frame afterwards. The quit and unknown cases
		// return before it.
		switch (words [0]) {
		case "click":
			Click (rest);
			break;
		case "type":
			// Only the second word names the field; every word after it becomes the text.
			// onEndEdit is invoked by hand so that end-of-edit listeners, such as ShareText's, run
			// as if the player had finished typing.
			InputField field = Find<InputField> (words [1]);
			if (field != null) {
				field.text = string.Join (" ", words.Skip (2));
				field.onEndEdit.Invoke (field.text);
			}
			break;
		case "key":
			// Enum.Parse here is case-sensitive and throws on a name that is not a KeyCode member.
			Input.Press ((KeyCode)Enum.Parse (typeof (KeyCode), rest));
			break;
		case "wait":
			// Seconds are turned into frames, minus the one frame run after every command. With
			// the 1/30 s step, "wait 1" gives round(30) - 1 = 29 frames here plus 1 after, which
			// is 30 in all. "wait 0" gives -1, so no frames here. The invariant culture makes
			// "0.5" parse the same under any locale.
			Frames ((int)Math.Round (float.Parse (rest, System.Globalization.CultureInfo.InvariantCulture) / UnityHost.step) - 1);
			break;
		case "land":
			Land (rest);
			break;
		case "answer":
			// Only the most recently opened rate dialog, the last one in the list, gets the
			// answer. With none open, nothing is answered but a frame still runs.
			if (AndroidRateUsPopUp.open.Count > 0) {
				AndroidRateUsPopUp.open [AndroidRateUsPopUp.open.Count - 1].Answer ((AndroidDialogResult)Enum.Parse (typeof (AndroidDialogResult), rest));
			}
			break;
		case "friends":
			// Replaces any earlier list. "friends" on its own leaves the list empty.
			SPFacebook.pickedFriends = words.Skip (1).ToList ();
			break;
		case "phone":
			CallStatusBridge.SetCallStatus (int.Parse (rest));
			break;
		case "network":
			// Only "1" restores loopback; any other value, such as "0", selects the unreachable
			// name. Scenes.address covers checkers in scenes built later, and the loop updates the
			// checkers that already exist.
			Scenes.address = rest == "1" ? Scenes.Loopback : Scenes.Offline;
			foreach (InternetChecker checker in UnityHost.FindAll<InternetChecker> ()) {
				checker.address = Scenes.address;
			}
			break;
		case "pause":
			// paused is set before the trailing frame, so a "pause 1" runs no frame while "pause
			// 0" runs one. Each MonoBehaviour gets OnApplicationPause, and SPFacebook gets the
			// inverse as a focus change.
			bool pause = paused = rest == "1";
			foreach (MonoBehaviour mb in UnityHost.FindAll<MonoBehaviour> ()) {
				UnityHost.Call (mb, "OnApplicationPause", pause, true);
			}
			SPFacebook.instance.FocusChanged (!pause);
			break;
		case "show":
			Show ();
			break;
		case "quit":
			// Quit runs no frame and writes nothing.
			return false;
		default:
			// An unknown command only reports itself and runs no frame.
			output.WriteLine ("unknown command: " + words [0]);
			return true;
		}
		// This single frame lets the game react before the next line is read. It is skipped while
		// paused.
		Frames (1);
		if (UnityHost.quit) {
			output.WriteLine ("the application quit");
		}
		return !UnityHost.quit;
	}

	/// <summary>
	/// Reports both a missing or inactive object and an object that lacks the component, then
	/// returns null or the default value.
	/// </summary>
	static T Find<T> (string name) {
		GameObject go = GameObject.Find (name);
		T found = go == null ? default (T) : go.GetComponent<T> ();
		if (found == null) {
			output.WriteLine ("no active " + typeof (T).Name + " named " + name);
		}
		return found;
	}

	/// <summary>
	/// An interactable Button takes priority. Otherwise an enabled Collider2D gets OnMouseDown and
	/// then OnMouseUp, in the order a tap produces them. A non-interactable button with no usable
	/// collider is reported as not clickable.
	/// </summary>
	static void Click (string name) {
		GameObject go = GameObject.Find (name);
		Button button = go == null ? null : go.GetComponent<Button> ();
		Collider2D collider = go == null ? null : go.GetComponent<Collider2D> ();
		if (button != null && button.interactable) {
			button.onClick.Invoke ();
		} else if (collider != null && collider.enabled) {
			go.SendMessage ("OnMouseDown");
			go.SendMessage ("OnMouseUp");
		} else {
			output.WriteLine (name + " is not clickable");
		}
	}

	/// <summary>
	/// Waits for the wheel to spin, stops it with the segment under its pointer, and waits for the
	/// wheel to come back to idle.
	/// </summary>
	static void Land (string segment) {
		// The PlayMenu scene holds the daily wheel; every other scene is taken to hold the game
		// wheel and its pointer.
		bool daily = Application.loadedLevelName == "PlayMenu";
		Rigidbody2D wheel = Find<Rigidbody2D> (daily ? "DailyWheel" : "Main Wheel");
		Collider2D part = Find<Collider2D> (segment);
		if (wheel == null || part == null) {
			return;
		}
		// Waits up to 150 frames, 5 s at 1/30 s, for the wheel to spin faster than 0.5. These
		// frames call UnityHost.Frame directly, so they run even while paused.
		for (int i = 0; i < 150 && Math.Abs (wheel.angularVelocity) < 0.5f; i++) {
			UnityHost.Frame ();
		}
		if (Math.Abs (wheel.angularVelocity) < 0.5f) {
			output.WriteLine ("the wheel is not spinning");
			return;
		}
		// Stopping the wheel before the pointer's trigger is sent means the wheel cannot turn past
		// the chosen segment. The segment is whichever Collider2D has that name, such as "500" on
		// the daily wheel or "part12b" on the game wheel.
		wheel.angularVelocity = 0;
		UnityHost.Frame ();
		GameObject.Find (daily ? "DailyPointer" : "Pointer").SendMessage ("OnTriggerStay2D", part);
		// The daily wheel has no animator to wait for. For the game wheel, this waits up to 150
		// frames until WheelAnimator returns it to "New State" after MoveBack.
		Animator animator = daily ? null : Find<Animator> ("Wheel");
		for (int i = 0; i < 150 && animator != null && animator.state != "New State"; i++) {
			UnityHost.Frame ();
		}
	}

	/// <summary>
	/// Makes one pass over every active object. Answer slots are skipped because the board line
	/// shows them. A TextMesh wins over a Text on the same object, as on Message.
	/// </summary>
	static void Show () {
		output.WriteLine ("scene: " + Application.loadedLevelName);
		List<string> clickable = new List<string> ();
		List<string> panels = new List<string> ();
		List<string> sprites = new List<string> ();
		List<string> off = new List<string> ();
		foreach (GameObject go in UnityHost.FindAll<Transform> ().Select (t => t.gameObject).Where (go => go.activeInHierarchy)) {
			if (CreateTiles.spawnedText.Contains (go)) {
				continue;
			}
			TextMesh mesh = go.GetComponent<TextMesh> ();
			Text text = go.GetComponent<Text> ();
			InputField input = go.GetComponent<InputField> ();
			if (mesh != null) {
				output.WriteLine ("  " + go.name + ": " + mesh.text.Replace ("\n", " / "));
			} else if (text != null && text.enabled) {
				output.WriteLine ("  " + go.name + ": " + text.text.Replace ("\n", " / "));
			}
			if (input != null) {
				output.WriteLine ("  " + go.name + " (input): " + input.text);
			}
			// An Image's sprite is preferred over a SpriteRenderer's.
			Sprite sprite = go.GetComponent<Image> () != null ? go.GetComponent<Image> ().sprite : go.GetComponent<SpriteRenderer> () != null ? go.GetComponent<SpriteRenderer> ().sprite : null;
			if (sprite != null) {
				sprites.Add (go.name + "=" + sprite.name);
			}
			Button button = go.GetComponent<Button> ();
			Collider2D collider = go.GetComponent<Collider2D> ();
			// Touchable needs more than Click does. The enabled collider must also sit beside a
			// script that declares an instance OnMouseDown, public or not.
			bool touchable = collider != null && collider.enabled && UnityHost.FindAll<MonoBehaviour> ().Any (mb => mb.gameObject == go && mb.GetType ().GetMethod ("OnMouseDown", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null);
			// Disabled buttons are listed apart under "not interactable"; disabled colliders are
			// not listed at all.
			if ((button != null && button.interactable) || touchable) {
				clickable.Add (go.name);
			} else if (button != null) {
				off.Add (go.name);
			}
			// Panels are recognised by name suffix alone, for example UnlockPopUp, BuyShieldDialog
			// or WinPanel.
			if (go.name.EndsWith ("Panel") || go.name.EndsWith ("PopUp") || go.name.EndsWith ("Dialog")) {
				panels.Add (go.name);
			}
		}
		if (Application.loadedLevelName == "wheeloffortune") {
			output.WriteLine ("board: " + Board ());
		}
		output.WriteLine ("sprites: " + string.Join (", ", sprites));
		output.WriteLine ("clickable: " + string.Join (", ", clickable));
		if (off.Count > 0) {
			output.WriteLine ("not interactable: " + string.Join (", ", off));
		}
		output.WriteLine ("open: " + string.Join (", ", panels));
		foreach (AndroidRateUsPopUp dialog in AndroidRateUsPopUp.open) {
			output.WriteLine ("dialog: " + dialog.title + " - " + dialog.message);
		}
		output.WriteLine ("ads: banner " + (BannerView.visible ? "shown" : "hidden") + "; interstitials shown: " + Ad.shown.Count);
		output.WriteLine ("activity indicator: " + (Handheld.activityIndicator ? "on" : "off") + "; time scale: " + Time.timeScale
			+ "; audio " + (AudioListener.pause ? "paused" : "playing") + ", volume " + AudioListener.volume
			+ ", listener " + (Camera.main != null && Camera.main.GetComponent<AudioListener> ().enabled ? "on" : "off"));
		output.WriteLine ("analytics: " + GoogleAnalyticsV3.screens.LastOrDefault ());
		// Gold is stored as a float and printed with "n0": no decimals and the current culture's
		// digit grouping.
		output.WriteLine ("gold: " + PlayerPrefs.GetFloat ("gold", 0).ToString ("n0") + ", shields: " + PlayerPrefs.GetInt ("shield", 0));
	}

	/// <summary>
	/// Shown letters in capitals, hidden ones as _, letters typed into hidden slots in lower case.
	/// </summary>
	static string Board () {
		// Reads the blocks in spawn order. A change in y marks a new row (" / "). An x gap above
		// 1.5 marks a word break: CreateTiles leaves one empty column between words, giving a gap
		// of 2 against 1 between letters.
		string board = string.Empty;
		for (int i = 0; i < CreateTiles.spawnedBlock.Count; i++) {
			GameObject block = CreateTiles.spawnedBlock [i];
			if (i > 0) {
				Vector3 previous = CreateTiles.spawnedBlock [i - 1].transform.position;
				board += previous.y != block.transform.position.y ? " / " : (block.transform.position.x - previous.x > 1.5f ? " " : string.Empty);
			}
			string typed = i < CreateTiles.spawnedText.Count ? CreateTiles.spawnedText [i].GetComponent<TextMesh> ().text : string.Empty;
			// A rotation y of 1 is the hidden pose CreateTiles sets, so any other value counts as
			// shown and prints the block's name, which is its letter. For a hidden block the
			// matching slot's text is lower-cased, or "_" is used when the slot is empty or
			// missing.
			board += block.transform.rotation.y != 1.0f ? block.name : (typed != string.Empty ? typed.ToLower () : "_");
		}
		return board;
	}
}

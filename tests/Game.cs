using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;

/// <summary>
/// One run of the example host, as a fresh start of the app: the game, the stand-ins and the host
/// are loaded anew into their own context, with their own stored progress.
/// </summary>
public sealed class Game : IDisposable {
	readonly Context context = new Context ();
	readonly StringWriter output = new StringWriter ();
	public readonly StringWriter Log = new StringWriter ();
	public readonly string Prefs;

	public Game (string prefs = null) {
		Prefs = prefs ?? Path.Combine (Path.GetTempPath (), "wordwheel-" + Guid.NewGuid ().ToString ("N") + ".json");
		context.LoadFromAssemblyPath (Path.Combine (AppContext.BaseDirectory, "example.dll"));
		Call ("Host", "Open", Prefs, output, Log);
	}

	public Game Start (string language = "EN") {
		Call ("Host", "Boot", language);
		return this;
	}

	/// <summary>
	/// Runs host commands; returns what they printed.
	/// </summary>
	public string Do (params string[] lines) {
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines) {
			Call ("Host", "Do", line);
		}
		return output.ToString ();
	}

	public string Show () {
		return Do ("show");
	}

	Type Find (string type) {
		return context.Assemblies.Select (a => a.GetType (type)).First (t => t != null);
	}

	public object Call (string type, string method, params object[] args) {
		return Find (type).GetMethod (method, args.Select (a => a.GetType ()).ToArray ()).Invoke (null, args);
	}

	public object Get (string type, string field) {
		return Find (type).GetField (field).GetValue (null);
	}

	public void Set (string type, string field, object value) {
		Find (type).GetField (field).SetValue (null, value);
	}

	public void Pref (string key, object value) {
		Call ("UnityEngine.PlayerPrefs", value is int ? "SetInt" : value is float ? "SetFloat" : "SetString", key, value);
	}

	/// <summary>
	/// Stored progress of a guest who has chosen an avatar and a name, with today's daily bonus
	/// taken or not.
	/// </summary>
	public Game Returning (bool bonusTaken = true) {
		Pref ("AAID", "guest-1");
		Pref ("name", "Ali");
		Pref ("playerAvatar", "F01");
		if (bonusTaken) {
			Pref ("DailyBonusSpinned", 1);
			Pref ("sysTime", DateTime.Now.ToString ());
		}
		return this;
	}

	/// <summary>
	/// Starts a round of the category from the category screen, past its first revealed letter.
	/// </summary>
	public Game Play (string category = "Kedah") {
		Do ("click " + category, "wait 1");
		return this;
	}

	public string Word {
		get { return (string)Get ("CreateTiles", "word_to_solve"); }
	}

	/// <summary>
	/// The board as one string, the phrase's letters in order: shown in capitals, hidden as _.
	/// </summary>
	public string Board () {
		string line = Show ().Split ('\n').First (l => l.StartsWith ("board: "));
		return line.Substring (7).Replace (" / ", "").Replace (" ", "");
	}

	/// <summary>
	/// A consonant of the phrase that is still hidden, or one the phrase does not have.
	/// </summary>
	public string Consonant (bool inPhrase) {
		string board = Board ();
		string word = Word;
		return "bcdfghjklmnpqrstvwxyz".Select (c => c.ToString ()).First (c => inPhrase
			? Enumerable.Range (0, word.Length).Any (i => board [i] == '_' && char.ToLower (word [i]).ToString () == c)
			: !word.ToLower ().Contains (c));
	}

	/// <summary>
	/// In solve mode, types the letters of the hidden tiles in order.
	/// </summary>
	public void TypeHidden () {
		string board = Board ();
		for (int i = 0; i < board.Length; i++) {
			if (board [i] == '_') {
				Do ("click " + char.ToLower (Word [i]));
			}
		}
	}

	public static string Line (string shown, string name) {
		return shown.Split ('\n').First (l => l.StartsWith ("  " + name + ": ")).Substring (name.Length + 4);
	}

	public void Dispose () {
		context.Unload ();
	}

	class Context : AssemblyLoadContext {
		public Context () : base (true) {
		}

		protected override Assembly Load (AssemblyName name) {
			string path = Path.Combine (AppContext.BaseDirectory, name.Name + ".dll");
			return name.Name is "example" or "WordWheel" or "Stubs" ? LoadFromAssemblyPath (path) : null;
		}
	}
}

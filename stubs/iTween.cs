// Stand-in for iTween (the outside tween script): ValueTo, ScaleTo, RotateBy and RotateTo, linear
// over scaled time and ending exactly on the target; messages go through SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Hashtable args;
	float elapsed;
	Vector3 startScale;
	Quaternion startRotation;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i].ToString ().ToLower ()] = args [i + 1];
		}
		return table;
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = Hash (Flatten (args));
	}

	static object[] Flatten (Hashtable args) {
		object[] flat = new object[args.Count * 2];
		int i = 0;
		foreach (DictionaryEntry e in args) {
			flat [i++] = e.Key;
			flat [i++] = e.Value;
		}
		return flat;
	}

	public static void ValueTo (GameObject target, Hashtable args) {
		Launch (target, "value", args);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time) {
		Launch (target, "scale", Hash ("scale", scale, "time", time));
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	public static void RotateBy (GameObject target, Hashtable args) {
		Launch (target, "rotateby", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotateto", args);
	}

	float Number (string key, float defaultValue) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : defaultValue;
	}

	void Update () {
		float delay = Number ("delay", 0);
		if (elapsed == 0 && Time.deltaTime > 0) {
			startScale = transform.localScale;
			startRotation = transform.rotation;
		}
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		// Progress is linear in t; the stub reads no easetype key, while iTween's default easing
		// is easeOutExpo, so in-between values differ from the real library and only the end value
		// matches.
		float t = Math.Min (1f, (elapsed - delay) / Math.Max (Number ("time", 1), 1e-6f));
		switch (kind) {
		case "value":
			float from = Number ("from", 0);
			float value = from + (Number ("to", 0) - from) * t;
			if (args.ContainsKey ("onupdate")) {
				gameObject.SendMessage ((string)args ["onupdate"], value);
			}
			break;
		case "scale":
			transform.localScale = Vector3.Lerp (startScale, (Vector3)args ["scale"], t);
			break;
		case "rotateby":
			transform.rotation = startRotation * Quaternion.Euler (360 * Number ("x", 0) * t, 360 * Number ("y", 0) * t, 360 * Number ("z", 0) * t);
			break;
		case "rotateto":
			transform.rotation = Quaternion.Lerp (startRotation, Quaternion.Euler ((Vector3)args ["rotation"]), t);
			break;
		}
		if (t >= 1) {
			Destroy (this);
			enabled = false;
			if (args.ContainsKey ("oncomplete")) {
				GameObject target = args.ContainsKey ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : gameObject;
				target.SendMessage ((string)args ["oncomplete"], args ["oncompleteparams"]);
			}
		}
	}
}

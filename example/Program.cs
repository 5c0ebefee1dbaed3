// The start: does Unity's part for the scripts in src/. It builds the four scenes as the editor would
// have made them, opens the level selection, then reads one command a line and runs a frame after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const float frame = 1 / 60f;

	// What a player first sees hidden; every other object starts shown.
	static readonly Regex hidden = new Regex (@"^(level\d+|pausepanel|magiceffcts|stng|cam\d|cam\dchild|rcccam|watereffects|lion\d|canves[12]|complete|fail|.*roarvoice2?|.*blood)$");

	public static void Main () {
		Open ();
		for (string line; (line = Console.ReadLine ()) != null;)
			Command (line);
	}

	public static void Open () {
		Scene (0, "levelselection", () => {
			var o = Make ("levelselection");
			o.AddComponent<levelselection> ();
			o.AddComponent<AdBanner> ();
		});
		Scene (1, "characterselection", () => {
			var m = Hand (Make ("MoveAround").AddComponent<MoveAround> ());
			m.cameraSpeed = 5;
			m.position1.position = m.transform.position = new Vector3 (0, 0, -10);
			m.position2.position = new Vector3 (10, 0, -10);
			Make ("Click").AddComponent<AudioSource> ();
		});
		Scene (2, "game", () => {
			Hand (Make ("gamplay").AddComponent<gamplay> ());
			foreach (var name in new[] { "lion1", "lion2" }) {
				var lion = Make (name);
				lion.tag = "Player";
				lion.AddComponent<Rigidbody> ();
				lion.AddComponent<Collider> ();
				lion.AddComponent<Animator> ();
				var d = lion.AddComponent<dinocontroll> ();
				d.dino = lion;
				d.roarvoice = Make (name + "roarvoice");
				d.roarvoice2 = Make (name + "roarvoice2");
				d.speed = 5;
				Hand (lion.AddComponent<gameplay> ());
			}
			// As many civilians in each level as gamplay counts for it.
			int[] totals = { 2, 3, 4, 5, 5, 6, 7, 8, 9, 10, 10, 10, 11, 13, 14 };
			for (int l = 1; l <= totals.Length; l++)
				for (int n = 1; n <= totals[l - 1]; n++) {
					var c = Make ("civilian" + l + "_" + n, Make ("level" + l));
					c.AddComponent<Animator> ();
					c.AddComponent<BezierMover> ();
					c.AddComponent<Rigidbody> ();
					c.AddComponent<Collider> ();
					var a = c.AddComponent<chrctranimation> ();
					a.blood = Make (c.name + "blood", c);
					a.dthchrctr = c;
				}
			foreach (var name in new[] { "completepoint", "failwater" }) {
				var t = Make (name);
				t.tag = name;
				t.AddComponent<Collider> ();
			}
			Make ("Ui_gameplay").AddComponent<Ui_gameplay> ();
			Make ("forwod").AddComponent<forwod> ().speed = 2;
			Make ("Runanimation").AddComponent<Runanimation> ();
		});
		Scene (3, "failcomplete", () => Hand (Make ("failcomplete").AddComponent<failcomplete> ()));
		Engine.Open (0);
	}

	// OBJECT METHOD [NUMBER], touch A B, wait SECONDS or show; then one frame, or as many as wait asks.
	public static void Command (string line) {
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		if (w.Length == 0)
			return;
		if (w[0] == "wait" && w.Length == 2 && float.TryParse (w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			frames = (int)Math.Round (seconds / frame);
		else if (w[0] == "show" && w.Length == 1)
			Show ();
		else if (w[0] == "touch" && w.Length == 3)
			Touch (Active (w[1]), Active (w[2]));
		else if (w.Length == 2 || w.Length == 3 && double.TryParse (w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out _)) {
			var target = Active (w[0]);
			if (target != null && !Engine.Send (target, w[1], w.Skip (2).ToArray<object> ()))
				Console.WriteLine (w[0] + " has no method " + w[1] + (w.Length == 3 ? " taking a number" : ""));
		} else
			Console.WriteLine ("no such command: " + line);
		for (int i = 0; i < frames; i++)
			Engine.Frame (frame);
	}

	static void Scene (int index, string name, Action build) {
		Engine.Scene (index, name, () => {
			Console.WriteLine ("scene " + name);
			build ();
		});
	}

	// The scene's object of that name, made when there is none yet.
	static GameObject Make (string name, GameObject parent = null) {
		var o = Engine.Objects.FirstOrDefault (x => x.name == name);
		if (o == null) {
			o = new GameObject (name);
			o.transform.SetParent (parent?.transform);
			o.SetActive (!hidden.IsMatch (name));
		}
		return o;
	}

	// Hands the script the objects that its empty fields name, as the editor's inspector would.
	static T Hand<T> (T script) where T : MonoBehaviour {
		foreach (var f in typeof (T).GetFields ().Where (f => !f.IsStatic && f.GetValue (script) == null)) {
			if (f.FieldType == typeof (AudioClip))
				f.SetValue (script, new AudioClip ());
			else if (f.FieldType == typeof (Transform))
				f.SetValue (script, Make (f.Name).transform);
			else if (f.FieldType == typeof (Text)) {
				var o = Make (f.Name);
				f.SetValue (script, o.GetComponent<Text> () ?? o.AddComponent<Text> ());
			}
			else if (f.FieldType == typeof (GameObject))
				f.SetValue (script, Make (f.Name));
		}
		return script;
	}

	static GameObject Active (string name) {
		var o = GameObject.Find (name);
		if (o == null)
			Console.WriteLine ("no active object " + name);
		return o;
	}

	static void Touch (GameObject a, GameObject b) {
		if (a == null || b == null)
			return;
		var ca = a.GetComponent<Collider> ();
		var cb = b.GetComponent<Collider> ();
		if (ca == null || cb == null) {
			Console.WriteLine ((ca == null ? a : b).name + " has no Collider");
			return;
		}
		Engine.Send (a, "OnTriggerEnter", cb);
		Engine.Send (b, "OnTriggerEnter", ca);
	}

	// Each object's name, on or off, and its position, text and Animator bools where they apply; then the PlayerPrefs.
	static void Show () {
		foreach (var o in Engine.Objects) {
			var p = o.transform.position;
			var text = o.GetComponent<Text> ();
			var bools = o.GetComponent<Animator> ()?.Bools.Select (b => " " + b.Key + "=" + b.Value);
			Console.WriteLine (o.name + (o.activeInHierarchy ? " on" : " off") + (p.x != 0 || p.y != 0 || p.z != 0 ? " at " + p : "") + (text != null ? " text " + text.text : "") + string.Concat (bools ?? Enumerable.Empty<string> ()));
		}
		foreach (var k in PlayerPrefs.Stored)
			Console.WriteLine ("PlayerPrefs " + k.Key + " " + k.Value);
	}
}

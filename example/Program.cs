// The host's part, played here in place of Unity: it lays out the objects a scene would hold, runs
// frames and turns typed commands into the mouse, touch and contact messages Unity sends.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the whole scene as static state: each GameObject made here joins GameObject.inPlay, the
/// list that Find, Frames and Show read, so each Load replaces everything an earlier command built.
/// </summary>
public static class Host {
	/// <summary>
	/// Every button shares these two sprites, and Click prints the renderer's sprite name, so the
	/// output shows which one a script swapped in on press and on release.
	/// </summary>
	static readonly Sprite norm = new Sprite { name = "Norm" };
	static readonly Sprite down = new Sprite { name = "Down" };

	public static void Main () {
		Load ();
		string line;
		// ReadLine returns null at end of input, which ends the run.
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// LastOrDefault makes the most recently made object win when names repeat; it returns null
	/// when no object has that name.
	/// </summary>
	public static GameObject Find (string name) {
		return GameObject.inPlay.LastOrDefault (g => g.name == name);
	}

	static GameObject Make (string name, float x = 0, float y = 0) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		return g;
	}

	static Text Label (string name) {
		return Make (name).AddComponent<Text> ();
	}

	/// <summary>
	/// Makes one object per action, named after that action. The script is typed dynamic because T
	/// is only known as a MonoBehaviour, so Norm, Down and action are bound at run time.
	/// </summary>
	static void Buttons<T> (params string[] actions) where T : MonoBehaviour, new () {
		foreach (string action in actions) {
			GameObject g = Make (action);
			g.AddComponent<SpriteRenderer> ().sprite = norm;
			dynamic button = g.AddComponent<T> ();
			button.Norm = norm;
			button.Down = down;
			button.action = action;
		}
	}

	/// <summary>Lays out the one scene that stands for every scene, then sends Start.</summary>
	public static void Load () {
		// Clearing first stops the old layout, and any objects made by enter or hit, from getting
		// messages.
		GameObject.inPlay.Clear ();
		Buttons<buttonMenu> ("Play", "Vk");
		Buttons<level1Easy> ("level1", "level2", "level3", "level4", "back");
		// Two scripts have a "back" action: the level shop's button is named shopBack.
		Find ("back").name = "shopBack";
		// This "back" is made after the rename, so Find ("back") now reaches the level-select
		// button.
		Buttons<buttonlevelEasy> ("LevelEasy", "back");
		Buttons<GameOver> ("Repit1", "Repit2", "Repit3", "Repit4", "Home");
		Music music = Make ("Music").AddComponent<Music> ();
		music.action = "Music";
		music.m_on = Make ("MusicOn");
		music.m_off = Make ("MusicOff");
		Label ("Score").gameObject.AddComponent<Score> ();
		Label ("Serdce").gameObject.AddComponent<Serdce> ();
		level1 levels = Make ("Levels").AddComponent<level1> ();
		levels.Level1Text = Label ("Level1");
		levels.Level2Text = Label ("Level2");
		levels.Level3Text = Label ("Level3");
		levels.Level4Text = Label ("Level4");
		GameObject player = Make ("Player");
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<Collider2D> ();
		Player runner = player.AddComponent<Player> ();
		runner.CoinsText = Label ("PlayerCoins");
		runner.SerdceText = Label ("PlayerSerdce");
		runner.jump = new AudioClip { name = "jump" };
		runner.Coins = new AudioClip { name = "coin" };
		runner.Serdce = new AudioClip { name = "heart" };
		Make ("Ground", 0, -0.1f).AddComponent<Collider2D> ();
		Make ("Money", 20, 0).AddComponent<MoneyController> ().money = Label ("MoneyText");
		Transform world = Make ("World").AddComponent<WorldController> ().transform;
		Make ("Block1", 0, -1).transform.SetParent (world);
		Make ("Block2", 10, -1).transform.SetParent (world);
		// Start goes out only after every object exists, so a script's Start can find the others.
		// The ToList copy keeps the loop valid if a handler adds or destroys objects.
		foreach (GameObject g in GameObject.inPlay.ToList ())
			g.SendMessage ("Start");
	}

	/// <summary>Runs frames of 1/60 s: FixedUpdate, then Update, on every object in play.</summary>
	static void Frames (int count) {
		// A fixed step: six frames are 0.1 s.
		Time.deltaTime = 1 / 60f;
		for (int i = 0; i < count; i++) {
			// In each frame, every object gets FixedUpdate before any object gets Update. Both
			// loops walk a copy, since handlers may change inPlay.
			foreach (GameObject g in GameObject.inPlay.ToList ())
				g.SendMessage ("FixedUpdate");
			foreach (GameObject g in GameObject.inPlay.ToList ())
				g.SendMessage ("Update");
		}
	}

	/// <summary>Runs one command line; when a script loads a level, the scene is laid out anew.</summary>
	public static void Command (string line) {
		// RemoveEmptyEntries ignores repeated spaces. A blank line leaves no words, so verb is
		// empty and the line is reported as unknown.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		int count = 0;
		// Named commands give an object name as their second word: click NAME, enter NAME OTHER
		// [TAG], hit NAME TAG.
		bool named = (verb == "click" && words.Length == 2) || (verb == "enter" && (words.Length == 3 || words.Length == 4)) || (verb == "hit" && words.Length == 3);
		// TryParse fills count only for frames; a bad argument count or a non-number is rejected
		// before anything runs.
		if (!named && !(verb == "tap" && words.Length == 1) && !(verb == "frames" && words.Length == 2 && int.TryParse (words[1], out count))) {
			Console.WriteLine ("unknown command: " + line);
			return;
		}
		GameObject target = named ? Find (words[1]) : null;
		if (named && target == null) {
			Console.WriteLine ("no " + words[1] + " in the scene");
			return;
		}
		// Reset so that a non-null value afterwards means a script asked for a scene during this
		// command.
		Application.loadedLevelName = null;
		switch (verb) {
		case "tap":
			// Fire1 is down for exactly one frame, so GetButtonDown reports it only once.
			Input.buttonsDown.Add ("Fire1");
			Frames (1);
			Input.buttonsDown.Clear ();
			break;
		case "frames":
			Frames (count);
			break;
		case "click":
			Click (target);
			break;
		case "enter":
			// The entering object joins the scene with a Collider2D. Its tag is the fourth word,
			// or Untagged when that word is absent.
			GameObject other = Make (words[2]);
			other.tag = words.Length == 4 ? words[3] : "Untagged";
			target.SendMessage ("OnTriggerEnter2D", other.AddComponent<Collider2D> ());
			break;
		case "hit":
			GameObject hit = Make ("Other");
			hit.tag = words[2];
			target.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = hit });
			break;
		}
		// Reloading rebuilds every object, the runner included; PlayerPrefs values persist, so
		// Show reports the new scene.
		if (Application.loadedLevelName != null)
			Load ();
		Show ();
	}

	static void Click (GameObject button) {
		SpriteRenderer sprite = button.GetComponent<SpriteRenderer> ();
		// Down, up, then up-as-button make one full click. An object without a SpriteRenderer,
		// such as Music, prints no press or release line.
		button.SendMessage ("OnMouseDown");
		if (sprite != null)
			Console.WriteLine ("pressed: " + sprite.sprite.name);
		button.SendMessage ("OnMouseUp");
		if (sprite != null)
			Console.WriteLine ("released: " + sprite.sprite.name);
		button.SendMessage ("OnMouseUpAsButton");
	}

	/// <summary>Prints what a player would see: labels, music icon, the runner's vertical velocity, the world's children.</summary>
	static void Show () {
		CultureInfo c = CultureInfo.InvariantCulture;
		Console.WriteLine ("labels: " + string.Join (" ", GameObject.inPlay.Where (g => g.GetComponent<Text> () != null).Select (g => g.name + "=" + g.GetComponent<Text> ().text)));
		Console.WriteLine ("music: " + (Find ("MusicOn").activeSelf ? "on" : "off"));
		GameObject player = Find ("Player");
		// The runner may have been destroyed. Invariant culture keeps a decimal point in the
		// printed number.
		Console.WriteLine (player == null ? "runner: gone" : "runner vy: " + player.GetComponent<Rigidbody2D> ().velocity.y.ToString (c));
		Transform world = Find ("World").transform;
		// "0.###" prints up to three decimals, for example -0.5 and 9.5.
		Console.WriteLine ("world x: " + string.Join (" ", Enumerable.Range (0, world.childCount).Select (i => world.GetChild (i).position.x.ToString ("0.###", c))));
	}
}

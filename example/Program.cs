// The console host: it does the engine's part on the stand-in in stubs/. It builds each level that the
// scripts load, by name, with blank placeholders for art and sound, runs the frames, and takes the player's
// typed commands, one a line, printing after each what the player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program {

	static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]> {
		{ "menuprincipal", new[] { "startgame", "moregames" } },
		{ "moregames", new[] { "ixtarel", "indiano", "hype", "return" } },
		{ "selecaomapa", new[] { "map1", "map2", "map3", "play", "return" } },
		{ "selecaoarma", new[] { "m4", "ak47", "g36c", "play", "return" } },
	};
	static readonly Dictionary<string, int> enemies = new Dictionary<string, int> { { "scene1", 11 }, { "scene2", 33 }, { "scene3", 15 } };
	static GameObject player, bullet, shot;
	static readonly Dictionary<string, GameObject> places = new Dictionary<string, GameObject> ();

	public static void Main () {
		Start ();
		Console.WriteLine (View ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Run (line));
	}

	/// <summary>Opens the host's own first level, the splash, and starts its scripts.</summary>
	public static void Start () {
		Engine.BuildLevel = Build;
		Application.LoadLevel ("splash");
		Frames (2);
	}

	/// <summary>Runs one typed command and tells what the player sees then, or why nothing was done.</summary>
	public static string Run (string command) {
		string[] words = command.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "", what = words.Length == 2 ? words[1] : null;
		float seconds;
		if (verb == "click" && what != null) {
			GameObject button = GameObject.FindWithTag (what);
			if (button == null) return "no " + what + " here";
			Input.Press (button.transform.position);
			Frames (5);
		} else if (verb == "wait" && float.TryParse (what, out seconds)) {
			Frames ((int)Math.Round (seconds / Time.deltaTime));
		} else if ((verb == "fire" || verb == "attack") && what == null) {
			if (player == null) return "no player here";
			if (verb == "fire") {
				Object.Instantiate (bullet, player.transform.position + Vector3.forward, Quaternion.identity);
				Frames (100);
			} else {
				// The enemy's shot comes from just ahead and flies back through the player.
				Object.Instantiate (shot, player.transform.position + Vector3.forward * 1.5f, new Quaternion (0, 1, 0, 0));
				Frames (25);
			}
		} else if (verb == "walk" && what != null) {
			if (!places.ContainsKey (what)) return "no " + what + " here";
			player.transform.position = places[what].transform.position;
			Frames (5);
		} else {
			return "unknown command: " + command;
		}
		return View ();
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.RunFrame ();
	}

	/// <summary>The level's name, each text shown, and each object shown, counted by name.</summary>
	static string View () {
		List<string> seen = new List<string> { Application.loadedLevelName };
		seen.AddRange (Object.FindObjectsOfType<TextMesh> ().Select (shown => shown.text));
		seen.AddRange (Object.FindObjectsOfType<Renderer> ().Where (shown => shown.enabled).GroupBy (shown => shown.gameObject.name)
			.Select (same => same.Count () == 1 ? same.Key : same.Key + " x" + same.Count ()));
		return string.Join (" | ", seen);
	}

	static GameObject Thing (string name, string tag, float z) {
		GameObject thing = new GameObject (name) { tag = tag };
		thing.transform.position = new Vector3 (0, 0, z);
		return thing;
	}

	static GameObject Box (GameObject thing, float width, float height, float depth, bool trigger) {
		Collider box = thing.AddComponent<Collider> ();
		box.size = new Vector3 (width, height, depth);
		box.isTrigger = trigger;
		return thing;
	}

	static GameObject Shown (GameObject thing, bool active) {
		thing.AddComponent<Renderer> ();
		thing.SetActive (active);
		return thing;
	}

	static void Build (string level) {
		player = null;
		places.Clear ();
		switch (level) {
		case "splash": Thing ("splash", "Untagged", 0).AddComponent<Indiano> (); break;
		case "loading": Thing ("loading", "Untagged", 0).AddComponent<loading1> (); break;
		case "loading2": Thing ("loading", "Untagged", 0).AddComponent<loading2> (); break;
		case "loading3": Thing ("loading", "Untagged", 0).AddComponent<loading3> (); break;
		case "win": Thing ("win", "Untagged", 0).AddComponent<SceneEnd> (); break;
		case "gameover": Thing ("gameover", "Untagged", 0).AddComponent<ReturnToMenu> (); break;
		case "scene1": case "scene2": case "scene3": BuildScene (level); break;
		default: BuildMenu (level); break;
		}
	}

	/// <summary>A camera looking at a column of buttons, each tagged as it is named; the map and weapon menus' marker sits beside them.</summary>
	static void BuildMenu (string level) {
		GameObject camera = Thing ("camera", "MainCamera", -10);
		camera.AddComponent<Camera> ();
		if (level == "menuprincipal") camera.AddComponent<menuprincipal> ();
		if (level == "moregames") camera.AddComponent<moregames> ();
		if (level == "selecaomapa" || level == "selecaoarma") {
			GameObject marker = Thing ("marker", "Untagged", 0);
			marker.transform.position = new Vector3 (-10, 0, 0);
			marker.AddComponent<AudioSource> ();
			AudioClip sound = new AudioClip { name = "select" };
			if (level == "selecaomapa") marker.AddComponent<Menuselectmap> ().selectSound = sound;
			else marker.AddComponent<Menuselect> ().selectSound = sound;
		}
		for (int row = 0; row < buttons[level].Length; row++)
			Box (Thing (buttons[level][row], buttons[level][row], 0), 8, 4, 1, false).transform.position = new Vector3 (10, -10 * (row + 1), 0);
	}

	/// <summary>
	/// Along the z axis: a wall behind the player, the ambush trigger ahead, then the enemies one a unit apart, the
	/// last seven held back, a far wall, and the exit beyond it.
	/// </summary>
	static void BuildScene (string level) {
		int count = enemies[level];
		Box (Thing ("wall", "muro", -3), 20, 10, 1, false);
		player = Box (Thing ("player", "Player", 0), 1, 2, 1, false);
		GameOver life = player.AddComponent<GameOver> ();
		life.decal = Shown (Thing ("damage", "Untagged", 0), true);
		life.decal.GetComponent<Renderer> ().enabled = false;
		instantperson gun = player.AddComponent<instantperson> ();
		gun.M4Model = Shown (Thing ("M4", "Untagged", 0), false);
		gun.Ak47Model = Shown (Thing ("AK47", "Untagged", 0), false);
		gun.G36cModel = Shown (Thing ("G36C", "Untagged", 0), false);
		GameObject counter = Thing ("counter", "Untagged", 0);
		TextMesh text = counter.AddComponent<TextMesh> ();
		if (level == "scene1") counter.AddComponent<cena1> ().inimigos = text;
		if (level == "scene2") counter.AddComponent<cena2> ().inimigos = text;
		if (level == "scene3") counter.AddComponent<cena3> ().inimigos = text;
		player.AddComponent<HealthDisplay> ().LifeText = Thing ("life", "Untagged", 0).AddComponent<TextMesh> ();
		places["ambush"] = Box (Thing ("ambush", "Untagged", 3), 4, 4, 2, true);
		spawn ambush = places["ambush"].AddComponent<spawn> ();
		GameObject body = Shown (Thing ("body", "Untagged", 0), false);
		body.AddComponent<movedown> ();
		for (int i = 0; i < count; i++) {
			GameObject enemy = Shown (Box (Thing ("soldier", "enemy", 5 + i), 1, 2, 0.4f, false), i < count - 7);
			EnemyDeath death = enemy.AddComponent<EnemyDeath> ();
			death.explosionEffect = body;
			death.positionenemy = enemy;
			if (i >= count - 7) typeof(spawn).GetField ("soldier" + (i - count + 8)).SetValue (ambush, enemy);
		}
		Box (Thing ("wall", "muro", 6 + count), 20, 10, 1, false);
		places["exit"] = Box (Thing ("exit", "Untagged", 8 + count), 4, 4, 2, true);
		places["exit"].AddComponent<Findgame> ();
		bullet = Box (Thing ("bullet", "bala", 0), 0.2f, 0.2f, 0.2f, true);
		bullet.AddComponent<Rigidbody> ();
		Bullet flight = bullet.AddComponent<Bullet> ();
		flight.blood = Shown (Thing ("blood", "Untagged", 0), false);
		flight.posi = bullet;
		bullet.SetActive (false);
		shot = Box (Thing ("shot", "ataque", 0), 0.2f, 0.2f, 0.2f, true);
		shot.AddComponent<Rigidbody> ();
		shot.AddComponent<ataque> ();
		shot.SetActive (false);
	}
}

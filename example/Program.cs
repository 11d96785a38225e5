// The start: does the engine's part for this game. It builds the scene in code as the game's scene
// would hold it, with blank placeholders for art and sound, registers the prefab "gameScene", then
// runs the frames at 60 a second of game time, taking the commands typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	/// <summary>
	/// Builds a named object under parent, or at the root when parent is null, at local x, y with z
	/// 0. The offset is from the parent's position, so a child at (0.8, 0) of a spot at (5, -4.5)
	/// sits at (5.8, -4.5).
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0) {
		GameObject g = new GameObject (name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.localPosition = new Vector3 (x, y, 0);
		return g;
	}
	/// <summary>
	/// A blank sprite that carries only a name, which is what Look prints for it.
	/// </summary>
	static Sprite Art (string name) {
		return new Sprite { name = name };
	}
	/// <summary>
	/// Numbers the sprites from 1, so Art ("face", 32) gives "face 1" to "face 32" and entry i
	/// holds number i + 1, which is the n - 1 indexing GetTeam reads.
	/// </summary>
	static Sprite[] Art (string name, int count) {
		return Enumerable.Range (1, count).Select (n => Art (name + " " + n)).ToArray ();
	}
	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}
	/// <summary>
	/// A null name leaves the renderer without a sprite, which Look skips until a script gives it
	/// one.
	/// </summary>
	static SpriteRenderer Draw (GameObject g, string sprite) {
		SpriteRenderer r = g.AddComponent<SpriteRenderer> ();
		r.sprite = sprite == null ? null : Art (sprite);
		return r;
	}
	// A panel: its script copies a show flag to its Animator.
	static GameObject Panel<T> (string name, GameObject parent = null) where T : MonoBehaviour, new () {
		GameObject g = Obj (name, parent);
		g.AddComponent<T> ();
		g.AddComponent<Animator> ();
		return g;
	}
	/// <summary>
	/// No collider is added: a click command reaches the object directly through Engine.Click, so
	/// only the name matters.
	/// </summary>
	static GameObject Button<T> (string name, GameObject parent = null) where T : MonoBehaviour, new () {
		GameObject g = Obj (name, parent);
		Draw (g, name);
		g.AddComponent<T> ();
		return g;
	}
	/// <summary>
	/// Layer and tag are set on the whole object, so a collider on a child such as the boot carries
	/// the child's own layer and tag.
	/// </summary>
	static BoxCollider2D Box (GameObject g, float width, float height, int layer = 0, string tag = "Untagged") {
		g.layer = layer;
		g.tag = tag;
		BoxCollider2D box = g.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (width, height);
		return box;
	}
	static Rigidbody2D Body (GameObject g, float mass) {
		Rigidbody2D body = g.AddComponent<Rigidbody2D> ();
		body.mass = mass;
		return body;
	}

	/// <summary>
	/// Everything here exists before the first frame; the fields set here are the links the scripts
	/// read, such as globals for GetTeam's sprite lists.
	/// </summary>
	static void BuildMenu () {
		GameObject globals = Obj ("GLOBAL");
		globals.AddComponent<GLOBAL> ();
		GetTeam teams = globals.AddComponent<GetTeam> ();
		teams.faces = Art ("face", 32);
		teams.names = Art ("name", 32);
		teams.banners = Art ("banner", 32);
		GameObject bg = Obj ("background");
		Draw (bg, "menu background");
		Draw (Panel<Overlay> ("overlay"), null);

		// Starts inactive, so Find and Look skip it and both its buttons until something calls
		// SetActive (true); remindme and loadingScript get a reference to it.
		GameObject updatePanel = Obj ("update panel");
		updatePanel.SetActive (false);
		Button<update> ("update", updatePanel);
		Button<remindme> ("remindme", updatePanel).GetComponent<remindme> ().updatePanel = updatePanel;
		GameObject splash = Obj ("loading");
		Draw (splash, "splash");
		splash.AddComponent<loadingScript> ().update = updatePanel;

		GameObject icons = Panel<iconsMenu> ("iconsMenu");
		icons.GetComponent<iconsMenu> ().bg = bg;
		Button<likeBtn> ("likeBtn", icons);
		Button<rate> ("rate", icons);
		Button<showReport> ("showReport", icons);
		Button<settingsBtn> ("settingsBtn", icons);
		Button<like> ("like", Panel<likePanel> ("likePanel"));
		Button<reportBtn> ("reportBtn", Panel<reportPanel> ("reportPanel"));
		GameObject settings = Panel<settingsPanel> ("settingsPanel");
		switcher sound = Button<switcher> ("switcher", settings).GetComponent<switcher> ();
		sound.on = Art ("sound on");
		sound.off = Art ("sound off");
		// Three buttons named "1 min", "2 min" and "3 min", each with its own number in min.
		for (int min = 1; min <= 3; min++) {
			Button<timeSetter> (min + " min", settings).GetComponent<timeSetter> ().min = min;
		}
		Panel<playBtn> ("playBtn");
		Panel<competitionBtn> ("competitionBtn");
		Panel<pickTeam> ("pickTeam");
		Panel<pickOpponent> ("pickOpponent");

		GameObject table = Panel<comTable> ("comTable");
		comTable rows = table.GetComponent<comTable> ();
		rows.globals = globals;
		// Four rows, one for each of team1 to team4, which comTable.refrech sorts into them.
		rows.names = new SpriteRenderer[4];
		rows.points = new Text[4];
		for (int i = 0; i < 4; i++) {
			GameObject row = Obj ("row " + (i + 1), table);
			rows.names[i] = Draw (row, null);
			rows.points[i] = Obj ("points", row).AddComponent<Text> ();
		}
		Button<continueBtn> ("continueBtn", table).GetComponent<continueBtn> ().bg = bg;
		GameObject round = Panel<Round> ("Round");
		Round screen = round.GetComponent<Round> ();
		// Indexed by Round.actualRound, so these five sprites cover 0 to 4, and "champions" shows
		// together with the trophy at 4.
		screen.rounds = new[] { Art ("round of 16"), Art ("quarter-final"), Art ("semi-final"), Art ("final"), Art ("champions") };
		screen.title = Draw (Obj ("title", round), null);
		Button<continueBtn> ("continueBtn", round).GetComponent<continueBtn> ().bg = bg;
		screen.trophy = Obj ("trophy", round);
		Draw (screen.trophy, "trophy");
		// A child of the trophy, so it goes inactive whenever Round.Update hides the trophy.
		Button<mainMenuTrophy> ("mainMenuTrophy", screen.trophy);

		GameObject com = Panel<comPanel> ("comPanel");
		Button<newGameBtn> ("newGameBtn", com);
		Button<loadgameBtn> ("loadgameBtn", com).GetComponent<loadgameBtn> ().table = table;
		GameObject groups = Panel<groups> ("groups");
		// One click script per group, in order A to H, so the loop below can give group g its own
		// type.
		Func<GameObject, Component>[] clicks = { g => g.AddComponent<groupAClick> (), g => g.AddComponent<groupBClick> (), g => g.AddComponent<groupCClick> (), g => g.AddComponent<groupDClick> (),
			g => g.AddComponent<groupEClick> (), g => g.AddComponent<groupFClick> (), g => g.AddComponent<groupGClick> (), g => g.AddComponent<groupHClick> () };
		for (int g = 0; g < 8; g++) {
			// "ABCDEFGH"[g] is a char, so g = 2 gives "group C".
			GameObject group = Obj ("group " + "ABCDEFGH"[g], groups);
			Draw (group, group.name);
			group.AddComponent<Animator> ();
			clicks[g] (group);
			// Group g holds teams 4g + 1 to 4g + 4; group C (g = 2) holds Team 9 to Team 12. This
			// is the grouping continueBtn checks with (n - 1) / 4.
			for (int n = g * 4 + 1; n <= g * 4 + 4; n++) {
				GameObject team = Obj ("Team " + n, group);
				Draw (team, "name " + n);
				GameObject flag = Obj ("flag", team);
				Draw (flag, "face " + n);
				// The team script sits on the flag, so a click names it by path, such as "group
				// A/Team 1/flag".
				teamSelect select = flag.AddComponent<teamSelect> ();
				select.globals = globals;
				select.table = table;
				select.bg = bg;
			}
		}

		GameObject result = Panel<resultPanel> ("resultPanel");
		resultPanel score = result.GetComponent<resultPanel> ();
		score.globals = globals;
		score.bg = bg;
		// The assignment yields the new object, so the field is set and the object drawn in one
		// step.
		Draw (score.team = Obj ("team", result), null);
		Draw (score.opponent = Obj ("opponent", result), null);
		(score.teamScore = Obj ("teamScore", result)).AddComponent<Text> ();
		(score.opponentScore = Obj ("opponentScore", result)).AddComponent<Text> ();
		Draw (Obj ("advance", result), "advance");
		Draw (Obj ("separator", result), "separator");
		Button<mainMenuBtn> ("mainMenuBtn", result).GetComponent<mainMenuBtn> ().table = table;

		// The older player picker, which asks for a level of its own.
		foreach (string name in new[] { "team 7", "team 8" }) {
			GameObject picture = Obj (name);
			picture.AddComponent<GUITexture> ();
			picture.AddComponent<choosePlayer> ();
		}
	}

	/// <summary>
	/// The build recipe for "gameScene": each Instantiate runs it again and makes a fresh set of
	/// objects. The player's 1-unit box at y = -2 reaches down to -2.5, the top of the 1-unit
	/// ground at y = -3, so the player starts resting on the ground.
	/// </summary>
	static GameObject BuildMatch () {
		GameObject scene = Obj ("gameScene");
		GameObject player = Obj ("player", scene, -4, -2);
		player.AddComponent<playerControl> ();
		Body (player, 1);
		Box (player, 1, 1, 8);
		GameObject boot = Obj ("bootContainer1", player);
		Draw (boot, "boot");
		boot.AddComponent<shoot> ();
		// The boot has no Rigidbody2D of its own, so physics does not move it; it goes with the
		// player and still counts for contacts through the player's body.
		Box (boot, 0.4f, 0.16f, 9, "boot");
		Draw (Obj ("head", player), null).gameObject.AddComponent<head> ();
		Draw (Obj ("banner", scene, -5, 3), null).gameObject.AddComponent<playerBanner> ();

		GameObject rival = Obj ("enemy", scene, 4, -1.9f);
		rival.AddComponent<enemy> ();
		rival.AddComponent<AudioSource> ().clip = Clip ("kick-off");
		Body (rival, 1);
		Box (rival, 1, 1.5f, 10);
		GameObject foot = Obj ("foot", rival);
		Draw (foot, "enemy boot");
		foot.AddComponent<enemyFoot> ();
		Box (foot, 0.4f, 0.16f, 11, "bootEnemy");
		Draw (Obj ("enemyHead", rival), null).gameObject.AddComponent<enemyHead> ();

		GameObject ball = Obj ("ball", scene, -2, 0);
		Draw (ball, "ball");
		ball.AddComponent<ball> ();
		// A mass of 0.01 makes each force change the ball's velocity 100 times as much as the
		// players': a force of 1 adds 2 to its velocity.
		Body (ball, 0.01f);
		Box (ball, 0.5f, 0.5f, 0, "ball");
		// No body, so this is the static floor that falling bodies are pushed out of.
		Box (Obj ("ground", scene, 0, -3), 20, 1, 0, "ground");
		Lgoaldetec left = Obj ("left goal", scene, -7.5f, -1).AddComponent<Lgoaldetec> ();
		Rgoaldetec right = Obj ("right goal", scene, 7.5f, -1).AddComponent<Rgoaldetec> ();
		// Triggers with no body: they report contacts but never push anything.
		Box (left.gameObject, 1, 3).isTrigger = true;
		Box (right.gameObject, 1, 3).isTrigger = true;
		left.goal1 = right.goal1 = Clip ("goal1");
		left.goal2 = right.goal2 = Clip ("goal2");
		left.goal3 = right.goal3 = Clip ("goal3");
		left.goal4 = right.goal4 = Clip ("goal4");

		GameObject banner = Obj ("goal", scene);
		Draw (banner, "goal banner");
		banner.AddComponent<goal> ().player = player;
		GameObject score = Obj ("score", scene);
		score.AddComponent<Score> ();
		score.AddComponent<GUIText> ();
		GameObject clock = Obj ("time", scene);
		clock.AddComponent<GUIText> ();
		clock.AddComponent<AudioSource> ().clip = Clip ("whistle");
		clock.AddComponent<time> ().p20 = Panel<plus20> ("p20", clock);
		Button<pauseBtn> ("pauseBtn", scene);
		GameObject pause = Panel<pausepanel> ("pausepanel", scene);
		Button<resumeBtn> ("resumeBtn", pause);
		Button<pauseMainMenu> ("pauseMainMenu", pause);
		Button<startCountDown> ("startCountDown", scene);
		GameObject leftSpot = Obj ("leftSpot", scene, -5, -4.5f);
		leftSpot.AddComponent<leftSpot> ();
		GameObject rightSpot = Obj ("rightSpot", scene, 5, -4.5f);
		rightSpot.AddComponent<rightSpot> ();
		// Two controls on either side of each spot, 0.8 units out, so arrow-left sits at (-5.8,
		// -4.5); a touch command presses at that centre.
		foreach ((string name, GameObject spot, float x) in new[] { ("arrow-left", leftSpot, -0.8f), ("arrow-right", leftSpot, 0.8f), ("arrow-up", rightSpot, -0.8f), ("shoot-btn", rightSpot, 0.8f) }) {
			GameObject control = Obj (name, spot, x, 0);
			Draw (control, name);
			Box (control, 0.8f, 0.8f);
		}
		return scene;
	}

	// What the screen shows: an object counts while no panel above it is hidden.
	static bool Shown (Transform t) {
		return t == null || ((t.GetComponent<Animator> () == null || t.GetComponent<Animator> ().GetBool ("show")) && Shown (t.parent));
	}
	/// <summary>
	/// Walks every object in creation order and prints one line per feature it has, then a blank
	/// line that ends the report.
	/// </summary>
	static void Look () {
		foreach (GameObject g in Engine.objects.Where (g => g.activeInHierarchy && Shown (g.transform.parent))) {
			Animator anim = g.GetComponent<Animator> ();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			if (anim != null && anim.GetBool ("show")) Console.WriteLine ("panel " + g.name);
			if (anim != null && anim.playing != null) Console.WriteLine ("animation " + g.name + ": " + anim.playing);
			if (sprite != null && sprite.enabled && sprite.sprite != null) {
				// A colour with red, green and blue all 0 is marked dark.
				Console.WriteLine ("sprite " + g.name + ": " + sprite.sprite.name + (sprite.color.r + sprite.color.g + sprite.color.b == 0 ? " (dark)" : ""));
			}
			if (g.GetComponent<GUIText> () != null) Console.WriteLine ("text " + g.name + ": " + g.GetComponent<GUIText> ().text);
			if (g.GetComponent<Text> () != null) Console.WriteLine ("text " + g.name + ": " + g.GetComponent<Text> ().text);
			if (g.GetComponent<GUITexture> () != null) Console.WriteLine ("picture " + g.name + (g.GetComponent<GUITexture> ().color.a < 1 ? " (dimmed)" : ""));
			// The cast drops z, leaving the x, y position.
			if (g.GetComponent<Rigidbody2D> () != null) Console.WriteLine ("body " + g.name + " at " + (Vector2)g.transform.position);
		}
		Console.WriteLine ();
	}
	static void Run (double seconds) {
		// Rounds the time to whole frames: 0.5 s gives 30 frames, and 0.005 s rounds to 0 and runs
		// none.
		for (int frame = (int)Math.Round (seconds * 60); frame > 0; frame--) {
			Engine.Frame ();
		}
	}
	static double Seconds (string word) {
		// Invariant culture, so "0.5" reads the same on any machine; text that is not a number
		// throws and ends the run.
		return double.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Main () {
		BuildMenu ();
		// Registered under the name continueBtn passes to Resources.Load, after the menu is built.
		Resources.prefabs["gameScene"] = new Prefab { name = "gameScene", build = BuildMatch };
		// One frame before any command, so every menu script's Start has run before the first
		// click.
		Engine.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Split on single spaces, so two spaces in a row give an empty word.
			string[] words = line.Trim ().Split (' ');
			// click takes the rest of the line as a name, touch a name for each finger and then seconds.
			string[] names = words[0] == "touch" ? words[1..^1] : new[] { string.Join (" ", words.Skip (1)) };
			// Targets are looked up for every command but used only by click and touch; a missing
			// or inactive object gives null.
			GameObject[] targets = names.Select (GameObject.Find).ToArray ();
			if (words[0] == "" || words[0].StartsWith ("#")) {
				continue;
			} else if (words[0] == "look") {
				Look ();
			} else if (words[0] == "wait") {
				Run (Seconds (words[1]));
			} else if (words[0] == "key") {
				KeyCode key = Enum.Parse<KeyCode> (words[1]);
				// The key is held for every frame of the wait and released afterwards.
				Input.held.Add (key);
				Run (Seconds (words[2]));
				Input.held.Remove (key);
			} else if ((words[0] == "click" || words[0] == "touch") && targets.Contains (null)) {
				// Reports only the first missing name and runs nothing, not even a frame.
				Console.WriteLine ("nothing active is called " + names[Array.IndexOf (targets, null)]);
			} else if (words[0] == "click") {
				Engine.Click (targets[0]);
				// One frame right after the click, so Update shows the effect of OnMouseDown.
				Engine.Frame ();
			} else if (words[0] == "touch") {
				TouchPhase phase = TouchPhase.Began;
				// Runs one frame more than the rounded count: Began first, Stationary in between
				// and Ended last. 0.05 s gives 3, so there are four frames: Began, Stationary,
				// Stationary, Ended. 0 s gives a single frame with Ended only, since the check
				// comes before it.
				for (int frame = (int)Math.Round (Seconds (words[^1]) * 60); frame >= 0; frame--) {
					if (frame == 0) phase = TouchPhase.Ended;
					// Positions are read again each frame, so a touch follows a moving target.
					Input.touches = targets.Select (target => new Touch { phase = phase, position = target.transform.position }).ToList ();
					Engine.Frame ();
					phase = TouchPhase.Stationary;
				}
				// Emptied so later frames see no finger.
				Input.touches.Clear ();
			} else {
				Console.WriteLine ("unknown command: " + line);
			}
		}
	}
}

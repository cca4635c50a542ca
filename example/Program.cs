// The start: does the host's part. It builds the scene that the Unity editor would hold, starts it
// on the engine stand-in (stubs/UnityEngine) and turns lines of standard input into the player's
// taps, waits and button clicks. Blank placeholder sprites and clips stand for the art.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Every object made by Panel, in the order made; Click searches them in this order, and Status
	/// names the ones active in the hierarchy.
	/// </summary>
	static List<GameObject> panels = new List<GameObject> ();
	/// <summary>
	/// Every Text made by Label; Status quotes the ones whose object is active in the hierarchy,
	/// after the panel names.
	/// </summary>
	static List<Text> texts = new List<Text> ();
	static Color white = new Color (1, 1, 1), gold = new Color (1, 0.8f, 0), grey = new Color (0.5f, 0.5f, 0.5f);

	/// <summary>
	/// Reads commands until standard input ends (ReadLine gives null) and prints the status line
	/// after each one; PlayerPrefs are saved only then.
	/// </summary>
	public static void Main ()
	{
		Build ();
		// The status before any command: after Build's two frames it begins "t=0.03", since 2 / 60
		// s is 0.033.
		Console.WriteLine (Status ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine (Run (line));
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Builds the scene, starts it and runs its first two frames: Start, then the opening panel.
	/// </summary>
	public static void Build ()
	{
		// Resetting the engine and both host lists first lets Build be called again for a new
		// scene; without it, Click and Status would still see the old panels and labels.
		Engine.Clear ();
		panels.Clear ();
		texts.Clear ();

		GameObject camera = Make ("Main Camera", "MainCamera");
		camera.transform.position = new Vector3 (10, 0, -10);
		// An orthographic size of 10 gives a view 20 units high, centred on the camera at (10, 0).
		camera.AddComponent<Camera> ().orthographicSize = 10;
		camera.AddComponent<RcyclerScript> ();
		// The view reaches 10 * Screen.width / Screen.height on each side of the camera, so this
		// offset puts the thin, 60-high trigger box on the view's left edge, where it moves with
		// the camera.
		Box (camera, 1, 60, true).offset = new Vector2 (-10f * Screen.width / Screen.height, 0);
		// Kinematic, so gravity never moves the camera, but the body still counts: the engine
		// reports an overlap only when one of the two boxes has a Rigidbody2D, and the bar, apple
		// and platform prefabs have none.
		camera.AddComponent<Rigidbody2D> ().isKinematic = true;

		GameObject copter = Make ("Copter", "copter");
		copter.AddComponent<CopterScript> ().cameraTransform = camera.transform;
		// Not kinematic, so gravity pulls the copter down every frame. Its box is solid, so the
		// solid platform boxes give it OnCollisionEnter2D, and the trigger boxes of bars and
		// apples give OnTriggerEnter2D.
		copter.AddComponent<Rigidbody2D> ();
		copter.AddComponent<Animator> ();
		Box (copter, 2, 1, false);
		copter.AddComponent<SpriteRenderer> ();

		// A child of the camera, so it keeps its place in the view as the camera moves.
		GameObject sky = Make ("Sky", "Untagged", camera.transform);
		sky.AddComponent<Renderer> ();
		sky.AddComponent<ParallaxBackgroundScript> ().scrollSpeed = 0.1f;
		GameObject background = Make ("Background");
		Image backgroundImage = background.AddComponent<Image> ();

		GameObject managers = Make ("Managers");
		AudioManager audio = managers.AddComponent<AudioManager> ();
		managers.AddComponent<AudioSource> ();
		managers.AddComponent<AudioSource> ();
		audio.clips = new AudioClip[] { Clip ("click"), Clip ("hit"), Clip ("appleCollect"), Clip ("jump") };
		audio.inGameLoop = Clip ("inGameLoop");
		audio.menuLoop = Clip ("menuLoop");
		// Components on Managers get Awake and OnEnable in the order they are added here, and all
		// of them get these before any Start.
		managers.AddComponent<PoolManager> ();

		BarManagerScript bars = managers.AddComponent<BarManagerScript> ();
		// Prefabs are inactive, so the frame loop never runs them; only pooled copies that get
		// activated take part.
		GameObject bar = Prefab ("Bar", "bar", 1.5f, 8, true);
		bar.AddComponent<BarScript> ();
		bars.bars = new GameObject[] { bar };
		// Inactive until a script activates it; its 1 x 1 trigger box is tagged addNewBars.
		bars.setNewBarObject = Make ("SetNewBars", "addNewBars", null, false);
		Box (bars.setNewBarObject, 1, 1, true);
		// A missed apple goes back to the pool as a bar does, once it leaves the view.
		bars.apple = Prefab ("Apple", "apple", 1, 1, true);
		bars.apple.AddComponent<BarScript> ();

		PlateFormManagerScript plateforms = managers.AddComponent<PlateFormManagerScript> ();
		plateforms.plateformYpos = 9;
		plateforms.upPlateforms = new GameObject[3];
		plateforms.dowmPlateforms = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each up platform carries a 1 x 1 trigger child tagged plateform; Instantiate copies
			// children, so every pooled copy has its own.
			plateforms.upPlateforms [i] = Prefab ("UpPlateForm" + i, "upPlateForm", 20, 2, false);
			plateforms.upPlateforms [i].AddComponent<UpPlateFormScript> ();
			Box (Make ("NextPlateForm", "plateform", plateforms.upPlateforms [i].transform), 1, 1, true);
			plateforms.dowmPlateforms [i] = Prefab ("DownPlateForm" + i, "downPlateForm", 20, 2, false);
			// Both rows use UpPlateFormScript; their 20 x 2 boxes are solid, unlike the triggers
			// on bars and apples.
			plateforms.dowmPlateforms [i].AddComponent<UpPlateFormScript> ();
		}
		plateforms.backgroundThem = backgroundImage;
		plateforms.backgroundThemeColor = new Color[] { new Color (0.5f, 0.8f, 1), new Color (1, 0.6f, 0.3f), new Color (0.1f, 0.1f, 0.3f) };

		ParticleManager particles = managers.AddComponent<ParticleManager> ();
		particles.hitParticle = Make ("HitParticle", "Untagged", managers.transform).AddComponent<ParticleSystem> ();
		// A child of the copter, so the trail follows it.
		particles.aladinTrail = Make ("Trail", "Untagged", copter.transform).AddComponent<ParticleSystem> ();

		ScoreManagerScript score = managers.AddComponent<ScoreManagerScript> ();
		managers.AddComponent<ShopManagerScript> ();
		CopterManagerScript copters = managers.AddComponent<CopterManagerScript> ();
		copters.copter = copter;
		// Five sprites, as many as the shop buttons made below.
		copters.copterSprite = new Sprite[5];
		for (int i = 0; i < 5; i++) {
			copters.copterSprite [i] = Blank ("copter" + i, 2, 1);
		}
		managers.AddComponent<GoogleAdsManager> ();
		managers.AddComponent<LeaderBoardManager> ();
		managers.AddComponent<MSPTwitterUseExample> ();

		ParallaxManager parallax = managers.AddComponent<ParallaxManager> ();
		parallax.parallaxBackground = new List<GameObject> ();
		for (int i = 0; i < 3; i++) {
			GameObject hills = Make ("Hills" + i);
			hills.AddComponent<SpriteRenderer> ().sprite = Blank ("hills", 40, 20);
			hills.AddComponent<ParallaxObjectScript> ();
			parallax.parallaxBackground.Add (hills);
		}

		UiManagerScript ui = managers.AddComponent<UiManagerScript> ();
		// Panel makes every panel inactive; from here on, the game's scripts show and hide them.
		ui.backImage = Panel ("BackImage");
		ui.backImage.AddComponent<Image> ();

		ui.speedSettingPanel = Panel ("SpeedSettingPanel");
		SpeedSettingPanelScript speed = ui.speedSettingPanel.AddComponent<SpeedSettingPanelScript> ();
		speed.selectedModeColor = speed.selectedThemeColor = gold;
		speed.unSelectedThemeColor = white;
		// Adds three child objects, Mode0 to Mode2 (and Theme0 to Theme2 on the next line), each
		// with an Image.
		speed.buttons = Images (ui.speedSettingPanel, "Mode", 3);
		speed.themes = Images (ui.speedSettingPanel, "Theme", 3);

		ui.touchToStart = Panel ("TapToStartPanel");
		ui.touchToStart.AddComponent<TapToStartUiScript> ();
		Label (ui.touchToStart, "Tap to start");

		ui.gameOverPanel = Panel ("GameOverPanel");
		GameOverPanelScript gameOver = ui.gameOverPanel.AddComponent<GameOverPanelScript> ();
		gameOver.scoreText = Label (ui.gameOverPanel, "");
		gameOver.highScoreText = Label (ui.gameOverPanel, "");
		gameOver.soundButtonSprite = new Sprite[] { Blank ("soundOff", 1, 1), Blank ("soundOn", 1, 1) };
		gameOver.soundButton = ButtonOn (ui.gameOverPanel, "SoundButton");

		ui.settingsPanel = Panel ("SettingsPanel");
		SettingsPanelScript settings = ui.settingsPanel.AddComponent<SettingsPanelScript> ();
		settings.resetingColor = settings.unSelectedThemeColor = white;
		settings.selectedModeColor = settings.selectedThemeColor = gold;
		settings.buttons = Images (ui.settingsPanel, "Mode", 3);
		settings.themes = Images (ui.settingsPanel, "Theme", 3);

		ui.copterShopPanel = Panel ("ShopPanel");
		ShopPanelScript shop = ui.copterShopPanel.AddComponent<ShopPanelScript> ();
		shop.gamesButton = new Button[5];
		for (int i = 0; i < 5; i++) {
			shop.gamesButton [i] = ButtonOn (ui.copterShopPanel, "Copter" + i);
			// The label is a child of the button, so Status shows it only while the shop panel is
			// active.
			Label (shop.gamesButton [i].gameObject, "");
		}

		ui.saveMePanel = Panel ("SaveMePanel");
		SaveMePanelScript saveMe = ui.saveMePanel.AddComponent<SaveMePanelScript> ();
		saveMe.timerText = Label (ui.saveMePanel, "");
		saveMe.lifeText = Label (ui.saveMePanel, "");

		ui.pausePanel = Panel ("PausePanel");
		ui.pausePanel.AddComponent<PausePanelScript> ();

		GameObject gamePlay = Panel ("GamePlayPanel");
		// The only panel made active before the scene starts, so its score, life and apple labels
		// appear from the first status line.
		gamePlay.SetActive (true);
		GamePlayPanelScript gamePlayScript = gamePlay.AddComponent<GamePlayPanelScript> ();
		gamePlayScript.pausePlayButtonSprites = new Sprite[] { Blank ("pause", 1, 1), Blank ("play", 1, 1) };
		gamePlayScript.pausePlayButton = ButtonOn (gamePlay, "PausePlayButton");
		score.scoreText = Label (gamePlay, "Score: 0");
		score.lifeText = Label (gamePlay, "Life: 0 x");
		score.appleText = Label (gamePlay, "0");

		// Play runs Awake and OnEnable on everything active now. The first Frame then runs every
		// Start before physics and Update. The second resumes any coroutine begun in the first,
		// because a routine is never resumed in the frame that started it.
		Engine.Play ();
		Engine.Frame ();
		Engine.Frame ();
	}

	/// <summary>
	/// Runs one command (press, release, tap, wait SECONDS, click METHOD [NUMBER]) and returns the
	/// status line.
	/// </summary>
	public static string Run (string command)
	{
		// Empty entries are dropped, so runs of spaces don't matter; a blank line gives no words
		// and falls through to the help text.
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words [0]) {
		case "press":
			// The next frame compares finger with its value in the frame before, so
			// GetMouseButtonDown is true in exactly this frame.
			Input.finger = true;
			Engine.Frame ();
			break;
		case "release":
			Input.finger = false;
			Engine.Frame ();
			break;
		case "tap":
			// A tap is two frames: one where the button goes down and one where it comes up.
			Run ("press");
			Run ("release");
			break;
		case "wait":
			// Counts frames at 60 per second, parsed with '.' as the decimal point in any culture:
			// "wait 0.5" runs 30 frames, and "wait 0" or a negative number runs none. Each frame
			// adds Time.timeScale / 60 to game time, so while timeScale is 0 frames pass but
			// Time.time stands still.
			for (int i = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) * 60); i > 0; i--) {
				Engine.Frame ();
			}
			break;
		case "click":
			Click (words);
			break;
		default:
			// Written to the console ahead of the status line that Run returns.
			Console.WriteLine ("commands: press, release, tap, wait SECONDS, click METHOD [NUMBER]");
			break;
		}
		return Status ();
	}

	/// <summary>
	/// Presses the button wired to that method on a panel on screen.
	/// </summary>
	static void Click (string[] words)
	{
		// Panels are tried in the order made, and components in the order added. The first active
		// panel with a public method of that name and as many parameters as words after it wins:
		// "click NAME 2" looks for one parameter and passes the integer 2.
		foreach (GameObject panel in panels) {
			foreach (MonoBehaviour behaviour in panel.GetComponents<MonoBehaviour> ()) {
				MethodInfo method = behaviour.GetType ().GetMethod (words [1]);
				if (panel.activeInHierarchy && method != null && method.GetParameters ().Length == words.Length - 2) {
					// DoNotWrapExceptions lets an exception from the game's method come out as
					// itself rather than as a TargetInvocationException. A frame then runs, so the
					// click's effects appear in the status.
					method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, words.Length == 3 ? new object[] { int.Parse (words [2]) } : null, null);
					Engine.Frame ();
					return;
				}
			}
		}
		// Also reached when the method exists but its panel is hidden.
		Console.WriteLine ("no panel on screen has " + string.Join (" ", words, 1, words.Length - 1));
	}

	/// <summary>
	/// Builds the line from the game time to two decimals and the copter's x and y (the cast to
	/// Vector2 drops z), then adds the names of the active panels and the quoted texts of the
	/// active labels.
	/// </summary>
	static string Status ()
	{
		List<string> shown = new List<string> ();
		foreach (GameObject panel in panels) {
			if (panel.activeInHierarchy) {
				shown.Add (panel.name);
			}
		}
		foreach (Text text in texts) {
			if (text.gameObject.activeInHierarchy) {
				shown.Add ("\"" + text.text + "\"");
			}
		}
		return "t=" + Time.time.ToString ("0.00", CultureInfo.InvariantCulture) + " copter=" + (Vector2)CopterScript.Instance.transform.position + " " + string.Join (" ", shown);
	}

	/// <summary>
	/// Tag and parent are set before activity. Before Engine.Play the engine ignores activation, so
	/// objects built here get no callbacks until Play.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", Transform parent = null, bool active = true)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.tag = tag;
		if (parent != null) {
			gameObject.transform.parent = parent;
		}
		gameObject.SetActive (active);
		return gameObject;
	}

	/// <summary>
	/// An inactive object that only the pool copies, with a blank sprite and a box of its size.
	/// </summary>
	static GameObject Prefab (string name, string tag, float width, float height, bool trigger)
	{
		GameObject prefab = Make (name, tag, null, false);
		prefab.AddComponent<SpriteRenderer> ().sprite = Blank (name, width, height);
		Box (prefab, width, height, trigger);
		return prefab;
	}

	static BoxCollider2D Box (GameObject gameObject, float width, float height, bool trigger)
	{
		BoxCollider2D box = gameObject.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (width, height);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// SpriteRenderer.bounds reports this size, so it decides when the engine counts the sprite as
	/// in view.
	/// </summary>
	static Sprite Blank (string name, float width, float height)
	{
		return new Sprite { name = name, size = new Vector2 (width, height) };
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	static GameObject Panel (string name)
	{
		// Panels start inactive and are recorded for Click and Status.
		GameObject panel = Make (name, "Untagged", null, false);
		panels.Add (panel);
		return panel;
	}

	static Text Label (GameObject parent, string text)
	{
		// Each label lives on its own child object named Text, so Status lists it only while every
		// ancestor is active.
		Text label = Make ("Text", "Untagged", parent.transform).AddComponent<Text> ();
		label.text = text;
		texts.Add (label);
		return label;
	}

	static Image[] Images (GameObject parent, string name, int count)
	{
		Image[] images = new Image[count];
		for (int i = 0; i < count; i++) {
			images [i] = Make (name + i, "Untagged", parent.transform).AddComponent<Image> ();
		}
		return images;
	}

	static Button ButtonOn (GameObject parent, string name)
	{
		// The Image and Button share a child object of the panel, so the button hides with its
		// panel.
		GameObject button = Make (name, "Untagged", parent.transform);
		button.AddComponent<Image> ();
		return button.AddComponent<Button> ();
	}
}

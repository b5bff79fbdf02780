// The game's six scenes in build order, built on the engine stand-in of stubs/: every script of src/
// on its object with the fields it reads set. Art is blank: a texture or clip is just a name.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Index order is build order: Boot loads entry 0, and Application.LoadLevel by name or by
	/// index picks an entry here. Each action builds its scene while the engine holds back Awake,
	/// so every field a builder sets is in place before any script's Awake runs.
	/// </summary>
	public static readonly (string, Action)[] BuildOrder =
	{
		("title", Title),
		("instruction_scene", Instructions),
		("level_select", LevelSelect),
		("level_1", () => Level(600, 2, false)),
		("level_2", () => Level(800, 4, false)),
		("level_3", () => Level(900, 24, true)),
	};

	/// <summary>
	/// The same array object goes to ScoreSystem.levelArray and to the globe's LevelName.
	/// </summary>
	static readonly string[] Levels = { "level_1", "level_2", "level_3" };

	static void Title()
	{
		Text("title", "PRESS ENTER TO START").gameObject.AddComponent<screen_size>();
		var music = new GameObject("BackgroundMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<BackgroundMusic>();
		var sky = new GameObject("skybox");
		sky.AddComponent<rotate_skybox>();
		sky.AddComponent<do_not_destroy_on_load>();
		// Prefab takes both people out of the scene before the build ends, so Load sends them no
		// Awake and they get no messages. Only copies made by Instantiate take part, and both
		// spawners share this one array.
		var people = new[] { Person("extra_boy"), Person("obs_walking_granny") };
		// Yaw 270 turns forward, (0, 0, 1), to -x, and yaw 90 turns it to +x, so the spawner at x
		// 22 and the one at x -30 both face x 0. DirectionY gets the same yaw.
		Spawner(22, 270, people);
		Spawner(-30, 90, people);
	}

	static Transform Person(string name)
	{
		var person = new GameObject(name);
		person.AddComponent<walking>();
		Clips(person, "walk");
		return Engine.Prefab(person).transform;
	}

	static void Spawner(float x, float yaw, Transform[] people)
	{
		var spawner = Obj("spawnerCube", x, -5.35148f, 10);
		spawner.transform.eulerAngles = new Vector3(0, yaw, 0);
		var script = spawner.AddComponent<spawnerCube>();
		script.People = people;
		script.DirectionY = yaw;
	}

	static void Instructions()
	{
		Text("instructions", "Run to the finish before the time runs out. Left/right: change lane, Jump: jump, down: slide. Press Enter.").gameObject.AddComponent<enter_game_gui>();
	}

	static void LevelSelect()
	{
		var scores = new GameObject("ScoreSystem");
		// This object and LockSystem become prefabs at the globe's fields below, so their scripts
		// run only on copies. A copy's levelArray is still this Levels array, because Instantiate
		// copies fields memberwise.
		scores.AddComponent<ScoreSystem>().levelArray = Levels;
		var locks = new GameObject("LockSystem");
		locks.AddComponent<locked_level>();
		var globe = new GameObject("globe").AddComponent<target_position>();
		// One turn about y per level, 0, 120 and 240 degrees, matched by index to LevelName, so
		// index 1 is level_2 at 120.
		globe.PinPosition = new[] { Quaternion.Euler(new Vector3(0, 0, 0)), Quaternion.Euler(new Vector3(0, 120, 0)), Quaternion.Euler(new Vector3(0, 240, 0)) };
		globe.LevelName = Levels;
		globe.ScoreSystemPrefab = Engine.Prefab(scores).transform;
		globe.LockSystemPrefab = Engine.Prefab(locks).transform;
		// These start empty. Screen still prints an enabled text when it is empty, so these lines
		// show with nothing after the colour.
		globe.LevelGUI = Text("Level", "");
		globe.ScoreGUI = Text("Score", "");
		globe.HighScoreGUI = Text("HighScore", "");
		// Picture names the texture after its object, so Screen prints "texture: stars" while this
		// texture is set.
		globe.StarAchievementGUITexture = Picture("stars");
		var stars = new GameObject("star_rating");
		var textures = stars.AddComponent<StarAchivement2>();
		textures.no_star_texture = new Texture { name = "no_star_texture" };
		textures.star_1_texture = new Texture { name = "star_1_texture" };
		textures.star_2_texture = new Texture { name = "star_2_texture" };
		textures.star_3_texture = new Texture { name = "star_3_texture" };
		stars.AddComponent<StarRatingSystem>();
	}

	/// <summary>A track along +x from the Player at 0 to the Finish at length; the props stand at the same share of each level, the puddles spread along the middle lane.</summary>
	static void Level(int length, int puddles, bool countdown)
	{
		// Yaw 90 turns the player's forward, (0, 0, 1), to +x, so it points down the track.
		var player = Obj("Player", 0, -0.675f, -2.5f, "Player");
		player.transform.eulerAngles = new Vector3(0, 90, 0);
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<auto_run>().JumpingAudio = new AudioClip { name = "jump" };
		var display = player.AddComponent<ingame_GUI>();
		display.DistanceText = Text("distance", "");
		display.SpeedText = Text("speed", "");
		player.AddComponent<distanceTest>();
		// The model is a child at local 0, so it sits at world y -0.675. Its box is 2.4 high with
		// its centre raised 1.2, so it spans y -0.675 to 1.725. The stub does not turn extents, so
		// the 3 still lies along z, across the lanes. Move skips colliders under the player's own
		// root, so the controller never lands on this box.
		var model = Obj("migid@running", 0, 0, 0, "playerModel", player);
		Box(model, 1, 2.4f, 3, 1.2f);
		Clips(model, "run", "fastrun", "jumping", "slidepress", "sliderelease", "tripping", "win", "lose");
		model.AddComponent<forward_raycasting>();
		// Children take the player's turn: the sensor's local z of 3 becomes 3 ahead along +x in
		// the world.
		Obj("body", 0, -0.5f, 0, "Untagged", player).AddComponent<body_raycasting>();
		var sensor = Obj("sensor", 0, 0, 3, "Untagged", player);
		sensor.AddComponent<dectector>();
		sensor.AddComponent<ObstacleSensor>();
		// In the player's frame this puts the camera 4 above and 8 behind it along the track.
		Obj("Main Camera", 0, 4, -8, "Untagged", player).AddComponent<PositionOverride>();
		Obj("Sparks").AddComponent<ParticleRenderer>();
		Obj("Fluffy Smoke").AddComponent<ParticleRenderer>();
		// There is one 50-long, 12-wide tile every 50 from 0 to length+100. Level_1 gets x 0, 50 …
		// 700, which is fifteen tiles, the first starting at -25, so floor runs past the finish.
		// The top is at -1.3.
		for (int x = 0; x <= length + 100; x += 50) Prop<floor_background>("floor", x, -1.8f, -2.5f, "Untagged", -1.3f, 50, 12);

		float at(float share) => share * length;
		// The puddles split the track into puddles+1 equal parts: level_1's two stand at 200 and
		// 400, and level_3's 24 stand every 36.
		for (int i = 1; i <= puddles; i++) Prop<puddle>("puddle", at(i / (puddles + 1f)), -1.3f, -2.5f, "puddle", -1.2f, 2, 2);
		// A NaN top gives a shown, scripted prop with no collider, so rays and the controller pass
		// through it, as they do through the travelator.
		Prop<glass_panel>("glass_panel", at(0.25f), 0, -20, "Untagged", float.NaN);
		Prop<puddle_stretch>("puddle_stretch", at(0.3f), -1.106264f, -3.067942f, "puddle", -1.2f, 3, 1.5f);
		// The same share lands at a different x per level: at(0.5) is 300 in level_1 and 450 in
		// level_3.
		Clips(Prop<granny>("obs_granny", at(0.5f), -1.139386f, -2.5f, "obstacle"), "fall");
		Prop<plant>("plant", at(0.5f), -1.3f, -5, "obstacle");
		Prop<obstacles_collision>("obstacles_collision", at(0.52f), -1.3f, -5, "obstacle");
		// The direction is set after AddComponent, which is still before this scene's held-back
		// Awake.
		Clips(Prop<walking_granny>("obs_walking_granny", at(0.52f), -1.139386f, -2.5f, "obstacle"), "fall").GetComponent<walking_granny>().direction = 300;
		Clips(Prop<walking_extra>("obs_exta_boy1_walking", at(0.54f), -1.130411f, -2.5f, "obstacle"), "walk", "fall");
		Clips(Prop<walking_extra>("obs_extra_girl_walking", at(0.54f), -1.130411f, -7, "obstacle"), "walk", "fall");
		Clips(Prop<walking_group>("obs_extra_boy2_walking", at(0.54f), -1.130411f, 1, "obstacle", -0.2f, 1, 2), "walk", "fall").AddComponent<walking_group_position>();
		Prop<travelator>("travelator", at(0.6f), -1.3f, 0, "Untagged", float.NaN);
		Clips(Prop<scaffolding>("scaffolding", at(0.65f), -1.3f, -3.89324f, "scaffoldingBox", 1, 1, 3), "Take 001");
		// The gantries stand at 20, 45 and 70 percent of the track, with no collider or renderer.
		foreach (var share in new[] { 0.2f, 0.45f, 0.7f }) Obj("gate", at(share), 0, -1.25f, "gantry").AddComponent<gate_gantry>();
		// The door stands 5 short of the finish. Its box is 0.5 thick along x, 12 across z and 6
		// high, centred on y 0, so it spans y -3 to 3.
		var door = Obj("end_auto_door_v3", length - 5, 0, -2.5f, "autoDoor");
		Box(door, 0.5f, 6, 12, 0);
		Clips(door, "Take 001");
		var finish = Obj("Finish", length, 0, -2.5f, "Finish");
		// Move sends OnTriggerEnter to end_point on the first move that overlaps this box and
		// OnTriggerStay on the moves after, passing the controller. The box is 2 thick, so it
		// begins at length-1.
		Box(finish, 2, 10, 20, 0).isTrigger = true;
		finish.AddComponent<end_point>();

		var result = Text("Win&Lose", "");
		var time = Text("time", "");
		// Only level_3 counts down. Either clock gets the same two texts.
		if (countdown)
		{
			var clock = time.gameObject.AddComponent<LevelCountdown>();
			clock.TimeText = time;
			clock.winText = result;
		}
		else
		{
			var clock = time.gameObject.AddComponent<timer>();
			clock.TimeText = time;
			clock.winText = result;
		}
		Text("distanceBonus", "");
		Text("timeBonus", "");
		Text("TotalScore", "");
		Picture("end_background");
		Text("nextButton", "NEXT (any button)").gameObject.AddComponent<ingame_nextButton>();
		var gates = Text("gates", "");
		gates.gameObject.AddComponent<gate_gantryGUI>().gantryCountText = gates;
		var menu = new GameObject("menu").AddComponent<ingame_button>();
		menu.WinText = result;
		// It starts hidden, and Screen lists only enabled pictures, so it stays off the screen
		// until a script enables it.
		menu.ReturnMainTexture = Picture("return_main");
		menu.ReturnMainTexture.enabled = false;
		// These textures belong to no object, so Screen never lists them. They carry only a name.
		menu.PausedTexture = new Texture { name = "paused" };
		menu.ReloadTexture = new Texture { name = "reload" };
		menu.QuitTexture = new Texture { name = "quit" };
		menu.mouseHoverAudio = new AudioClip { name = "hover" };
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z are taken in the parent's frame: they
	/// are turned by its rotation and added to its position.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", GameObject parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>A shown prop with its script; unless the top is NaN, a box from under the floor up to it, as wide as given along x and z.</summary>
	static GameObject Prop<T>(string name, float x, float y, float z, string tag, float top = -0.2f, float length = 1, float width = 1) where T : Component
	{
		var g = Obj(name, x, y, z, tag);
		g.AddComponent<Renderer>();
		// The box runs from -2.3 up to top, so its height is top+2.3 and its world centre is
		// (top-2.3)/2. The local centre subtracts y. For a puddle at y -1.3 with top -1.2: height
		// 1.1, centre -1.75+1.3 = -0.45.
		if (!float.IsNaN(top)) Box(g, length, top + 2.3f, width, (top - 2.3f) / 2 - y);
		g.AddComponent<T>();
		return g;
	}

	static BoxCollider Box(GameObject g, float x, float y, float z, float centerY)
	{
		var box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.center = new Vector3(0, centerY, 0);
		return box;
	}

	/// <summary>
	/// The stub's CrossFade ignores any name not in this list, so each object can play only the
	/// clips named here.
	/// </summary>
	static GameObject Clips(GameObject g, params string[] clips)
	{
		g.AddComponent<Animation>().clips = clips;
		return g;
	}

	/// <summary>
	/// A new material is white, so Screen prints these texts as "white: …" until a script changes
	/// the colour.
	/// </summary>
	static GUIText Text(string name, string text)
	{
		var gui = new GameObject(name).AddComponent<GUIText>();
		gui.text = text;
		return gui;
	}

	static GUITexture Picture(string name)
	{
		var picture = new GameObject(name).AddComponent<GUITexture>();
		picture.texture = new Texture { name = name };
		return picture;
	}
}

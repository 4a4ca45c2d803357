// Plays the engine's part: builds each scene's objects from the game's own classes, as the editor's scenes
// hold them, feeds them touches and tilt, runs Engine.Frame() and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every helper finds objects in Engine.scene by name, so several calls with one name build up a
/// single object; Build relies on this to put a GUITexture and the behaviour that reads it on the
/// same button.
/// </summary>
static class Program {
	// The scene's object of that name, made when the scene has none yet.
	static GameObject Named(string name) { return Engine.scene.FirstOrDefault(g => g.name == name) ?? new GameObject { name = name }; }
	static T Add<T>(string name) where T : Component, new() { return Named(name).AddComponent<T>(); }
	/// <summary>
	/// A 100 by 60 inset with its lower left corner at (x, y); Tap aims at its centre, so the Music
	/// button at (700, 400) is touched at (750, 430).
	/// </summary>
	static T Button<T>(string name, float x, float y) where T : Component, new() {
		Add<GUITexture>(name).pixelInset = new Rect(x, y, 100, 60);
		return Add<T>(name);
	}
	static string Text(string name) { return Named(name).GetComponent<GUIText>().text; }
	/// <summary>
	/// Only active ones: the template car that Build makes inactive is left out, while copies from
	/// Object.Instantiate start active.
	/// </summary>
	static GameObject[] Cars() { return Engine.scene.Where(g => g.tag == "Car" && g.active).ToArray(); }

	// Frames of 0.02 s; when a scene is left, the next one is built.
	static void Run(int frames) {
		// Application.LoadLevel empties the scene, so an empty scene after a frame means a load,
		// and the new level's objects are built before the next frame runs their Start.
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
			if (Engine.scene.Count == 0) Build();
		}
	}
	static void Tap(string name) {
		var inset = Named(name).GetComponent<GUITexture>().pixelInset;
		// Touch.phase keeps its default, Began, for this frame; Engine.Frame sets it to Stationary
		// at the frame's end.
		Input.touches = new[] { new Touch { position = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2) } };
		Run(1);
		// A second frame with no touch lets a scene loaded by the tap run its Start and first
		// Update before the caller reads it.
		Input.touches = new Touch[0];
		Run(1);
	}

	static void Build() {
		switch (Application.loadedLevelName) {
		case "mainmenu":
			Add<GUIText>("Best"); Add<GUILeaderBoard>("Best");
			Add<GUIText>("Money"); Add<ScoreShow>("Money");
			var music = Button<musicButton>("Music", 700, 400);
			(music.texOn, music.texOff) = (new Texture { name = "music on" }, new Texture { name = "music off" });
			Add<MusicStatus>("MusicStatus").MusicObject = Named("Background music").transform;
			// Start gets no inset here: the tests show guiScale setting (160, 96, 480, 240) on the
			// 800 by 480 screen in its first frame, so Tap aims at (400, 216).
			Add<GUITexture>("Start"); Add<guiScale>("Start"); Add<StartGameButton>("Start");
			Button<ChangeLevel>("Store", 0, 400).Level = "StoreCategories";
			break;
		case "easy":
			Add<Renderer>("Road").material = new Material(); Add<RoadScroll>("Road");
			Add<GUIText>("Score"); Add<Score>("Score");
			Add<GUIText>("PauseText");
			Button<PauseButton>("Pause", 700, 400).PauseText = Named("PauseText").transform;
			var menu = Add<GUIMenu>("GUIMenu");
			(menu.Retry, menu.Menu) = (Button<StartGameButton>("Retry", 200, 200).transform, Button<MainMenu>("Menu", 400, 200).transform);
			// Retry and Menu start hidden; the tests show GUIMenu showing them once the player has
			// died.
			menu.Retry.active = menu.Menu.active = false;
			// Made directly, not through Named, so each build has its own inactive car for the
			// Spawner to copy.
			var car = new GameObject { name = "Car", tag = "Car", active = false };
			car.AddComponent<EnemyAI>(); car.AddComponent<Collider>();
			Add<playerControler>("Player").TextureSpeedUp = Add<Animation>("TextureSpeedUp").transform;
			Add<tilt>("Player"); Add<Collider>("Player"); Models(Add<CarandMaterial>("Player"));
			var spawner = Add<Spawner>("Spawner");
			(spawner.Car, spawner.Player) = (car, Named("Player").transform);
			break;
		case "StoreCategories":
			var bugatti = Button<buyCar>("Buy Bugatti", 0, 0);
			(bugatti.CarType, bugatti.Cost) = ("Bugatti", 500);
			var blue = Button<buyColler>("Buy Blue", 200, 0);
			(blue.CarColler, blue.Cost) = ("Blue", 300);
			var yellow = Button<buyColler>("Buy Yellow", 400, 0);
			(yellow.CarColler, yellow.Cost) = ("Yellow", 100000);
			Models(Add<CarandMaterial>("Showroom"));
			var shop = Add<ChangeCarShopCollor>("Swatches");
			// Each public Transform field of ChangeCarShopCollor gets its own object named after
			// the field, so ShowStore can list the shown swatches by name.
			foreach (var swatch in typeof(ChangeCarShopCollor).GetFields().Where(f => f.FieldType == typeof(Transform))) swatch.SetValue(shop, Named("swatch " + swatch.Name).transform);
			break;
		}
	}
	// The two car models, each with a Renderer, and the six materials.
	static void Models(CarandMaterial look) {
		(look.CarTransform, look.BugattiTransform) = (Add<Renderer>("Red car").transform, Add<Renderer>("Bugatti").transform);
		(look.RRed, look.RBlue, look.RYellow) = (new Material { name = "red" }, new Material { name = "blue" }, new Material { name = "yellow" });
		(look.BRed, look.BBlue, look.BYellow) = (new Material { name = "Bugatti red" }, new Material { name = "Bugatti blue" }, new Material { name = "Bugatti yellow" });
	}
	static void ShowStore(string step) {
		var model = Engine.scene.First(g => (g.name == "Red car" || g.name == "Bugatti") && g.active);
		var swatches = Engine.scene.Where(g => g.name.StartsWith("swatch") && g.active).Select(g => g.name);
		Console.WriteLine($"{step}: {model.name} in {model.GetComponent<Renderer>().material.name}, money {Score.Money}, {string.Join(", ", swatches)}");
	}

	static void Main() {
		Add<LoadGame>("Loader");
		Run(1);
		Console.WriteLine($"launch: saved money {Score.Money}, car {CarandMaterial.ActiveCar} {CarandMaterial.CarColor}, best score {Leaderboard.HeightScore}");
		while (Application.loadedLevelName != "mainmenu") Run(1);
		// The menu objects were built on the frame that loaded the level; this frame runs their
		// Start and Update so the texts are set before they are read.
		Run(1);
		Console.WriteLine($"{Time.time} s, {Application.loadedLevelName}: '{Text("Best")}', '{Text("Money")}'");
		Tap("Music");
		Console.WriteLine($"music touched: Music {musicButton.Music}, button shows {Named("Music").GetComponent<GUITexture>().texture.name}, music object active {Named("Background music").active}");
		Tap("Start");
		Console.WriteLine($"start touched: {Application.loadedLevelName}, ad showing {AdMobUnityPlugin.showing}");

		// In the tests a tilt of 0.5 on y moves the player 0.05 left each frame, so 250 frames
		// leave it held at -1.
		Input.acceleration = new Vector3(0, 0.5f, 0);
		Run(250);
		Console.WriteLine($"{Time.time} s, tilted: player x {Named("Player").transform.position.x}, '{Text("Score")}', {Cars().Length} cars");
		Tap("Pause");
		Run(50);
		Console.WriteLine($"pause touched, 50 frames: '{Text("PauseText")}', {Time.time} s, timeScale {Time.timeScale}, '{Text("Score")}'");
		Tap("Pause");
		Console.WriteLine($"pause touched again: '{Text("PauseText")}', timeScale {Time.timeScale}");
		// The tests show the speed rising at each 15 s of game time, 750 frames, while the time
		// between cars falls.
		Run(600);
		Console.WriteLine($"{Time.time} s: speed {playerControler.Speed}, a car every {Spawner.timeofSpawn} s, animation {Named("TextureSpeedUp").GetComponent<Animation>().lastPlayed}, '{Text("Score")}'");
		// Calls OnTriggerEnter on each of the player's components with the newest active car's
		// Collider, so at least one car must be on the road.
		Named("Player").SendMessage("OnTriggerEnter", Cars().Last().GetComponent<Collider>());
		// One frame for GUIMenu to show Retry and Menu.
		Run(1);
		Console.WriteLine($"a car hits the player: died {playerControler.died}, best score {Leaderboard.HeightScore}, Retry {Named("Retry").active}, Menu {Named("Menu").active}, ad showing {AdMobUnityPlugin.showing}");
		Tap("Menu");
		Console.WriteLine($"menu touched: {Application.loadedLevelName}, '{Text("Money")}'");
		Tap("Store");
		ShowStore(Application.loadedLevelName);
		foreach (var purchase in new[] { "Buy Yellow", "Buy Bugatti", "Buy Blue" }) {
			Tap(purchase);
			ShowStore(purchase);
		}
	}
}

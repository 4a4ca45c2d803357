/*
 * Checks the game's behaviours one at a time against the engine loop. The constructor puts the
 * scene, the shared statics, the clock and the save file back to a launch's state; each test
 * builds only the objects one behaviour needs, drives them with Frames and Tap, and asserts on
 * statics, components and PlayerPrefs. Loaded levels are never built here, so a test reads
 * loadedLevelName, since Application.LoadLevel only empties the scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static CarandMaterial;
using static playerControler;
using static Score;
using static UnityEngine.Application;

// The game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	// Each test starts as a launch does: an empty scene, the statics at their first values and no save file.
	public GameTests() {
		Engine.scene.Clear();
		TimeCount = Money = Leaderboard.HeightScore = 0;
		(Speed, Spawner.timeofSpawn, Spawner.timestartspawn, CarColor, ActiveCar) = (0.2f, 1, 2, "Red", "Red");
		died = PauseButton.Pause = musicButton.Music = AdMobUnityPlugin.showing = Handheld.vibrated = false;
		(Time.time, Time.timeScale, Input.touches, Input.acceleration, loadedLevelName) = (0, 1, new Touch[0], Vector3.zero, null);
		// A temp file keeps the tests off the PlayerPrefs.txt the example writes in the working
		// directory; File.Delete does nothing when the file is absent.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "PlayerPrefs-test.txt");
		File.Delete(PlayerPrefs.path);
	}

	static T Add<T>(GameObject owner = null) where T : Component, new() { return (owner ?? new GameObject()).AddComponent<T>(); }
	/// <summary>
	/// A 100 by 100 inset at the origin, so Tap's default point (50, 50) is inside and x 150 is
	/// outside.
	/// </summary>
	static T Button<T>() where T : Component, new() {
		var button = Add<GUITexture>();
		button.pixelInset = new Rect(0, 0, 100, 100);
		return Add<T>(button.gameObject);
	}
	static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }
	/// <summary>
	/// One frame only, every finger at the same point in phase Began; the touch is gone before any
	/// later frame.
	/// </summary>
	static void Tap(float x = 50, int fingers = 1) {
		Input.touches = Enumerable.Repeat(new Touch { position = new Vector2(x, 50) }, fingers).ToArray();
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	[Fact]
	public void BuyCarTakesTheCostSelectsTheCarAndSaves() {
		var buy = Button<buyCar>();
		(buy.CarType, buy.Cost, Money) = ("Bugatti", 500, 499);
		// 499 is one short of the 500 cost, so nothing changes and no level loads.
		Tap();
		Assert.Equal((499, "Red", null), (Money, ActiveCar, loadedLevelName));
		Money = 600;
		Tap();
		// 600 less 500 leaves 100, both in the static and in the save.
		Assert.Equal((100, "Bugatti", "StoreCategories", 100, "Bugatti"), (Money, ActiveCar, loadedLevelName, PlayerPrefs.GetInt("Money"), PlayerPrefs.GetString("CurrentCar", "")));
	}

	[Fact]
	public void LoadGameRestoresTheSaveAtOnceAndOpensTheMenuAfterTwoSeconds() {
		(Money, ActiveCar, CarColor, Leaderboard.HeightScore) = (120, "Bugatti", "Blue", 77);
		SaveLoad.Save();
		(Money, ActiveCar, CarColor, Leaderboard.HeightScore) = (0, "Red", "Red", 0);
		Add<LoadGame>();
		Frames(1);
		Assert.Equal((120, "Bugatti", "Blue", 77), (Money, ActiveCar, CarColor, Leaderboard.HeightScore));
		// 99 frames in all reach 1.98 s, one short of the 2 s wait; the hundredth frame, at
		// exactly 2.00 s, loads the menu.
		Frames(98);
		Assert.Null(loadedLevelName);
		Frames(1);
		Assert.Equal("mainmenu", loadedLevelName);
	}

	[Fact]
	public void MenuShowsTheBestScoreAndTheMoney() {
		(Leaderboard.HeightScore, Money) = (42, 7);
		var best = Add<GUIText>();
		Add<GUILeaderBoard>(best.gameObject);
		var money = Add<GUIText>();
		Add<ScoreShow>(money.gameObject);
		Frames(1);
		Assert.Equal(("Best Score : 42", "Money : 7"), (best.text, money.text));
	}

	[Fact]
	public void StartGameButtonBanksTheLastRunAndStartsEasy() {
		(TimeCount, Money, died, Speed, Spawner.timeofSpawn, AdMobUnityPlugin.showing) = (30, 5, true, 0.1f, 0.5f, true);
		Button<StartGameButton>();
		Tap();
		// The last run's 30 joins the 5 in hand for 35, and the speed, spawn time, death flag and
		// ad go back to their launch values.
		Assert.Equal(("easy", 35, 0, false, 0.2f, 1f, false, 35),
			(loadedLevelName, Money, TimeCount, died, Speed, Spawner.timeofSpawn, AdMobUnityPlugin.showing, PlayerPrefs.GetInt("Money")));
	}

	[Fact]
	public void TiltSteersThePlayerWithinTheRoadUntilDeathOrPause() {
		var player = Add<tilt>().transform;
		Input.acceleration = new Vector3(0, 0.5f, 0);
		// One frame at y 0.5 moves x by -0.05, so at that rate 20 frames reach -1; after 31 it is
		// held there, and 50 frames the other way hold it at 1.
		Frames(1);
		Assert.Equal(-0.05f, player.position.x, 4);
		Frames(30);
		Assert.Equal(-1, player.position.x);
		Input.acceleration = new Vector3(0, -0.5f, 0);
		Frames(50);
		Assert.Equal(1, player.position.x);
		(Input.acceleration, PauseButton.Pause) = (new Vector3(0, 0.5f, 0), true);
		Frames(1);
		(PauseButton.Pause, died) = (false, true);
		Frames(1);
		// Neither a paused frame nor a frame after death moves it, though the tilt points left.
		Assert.Equal(1, player.position.x);
	}

	[Fact]
	public void SpawnerSendsCarsWhereThePlayerWasAndTheyDriveUntilDestroyed() {
		var spawner = Add<Spawner>();
		(spawner.Car, spawner.Player) = (new GameObject { tag = "Car", active = false }, new GameObject().transform);
		spawner.Car.AddComponent<EnemyAI>();
		spawner.Player.position = new Vector3(0.5f, 0, 0);
		// At 1.98 s only the inactive template carries the Car tag.
		Frames(99);
		Assert.Single(Engine.scene, g => g.tag == "Car");
		Frames(1);
		var first = Engine.scene.Last();
		// The expected positions trail the player's: this first copy at 0 though the player stood
		// at 0.5, the next at 0.5 though the player had moved to -0.7.
		Assert.Equal((true, 0f), (first.active, first.transform.position.x));
		spawner.Player.position = new Vector3(-0.7f, 0, 0);
		Frames(50);
		Assert.Equal(0.5f, Engine.scene.Last().transform.position.x);
		// The first car has moved 10 in those 50 frames, 0.2 a frame.
		Assert.Equal(10, first.transform.position.x, 3);
		var wall = new GameObject { tag = "Wall" }.AddComponent<Collider>();
		// A Wall contact leaves the car in the scene; only the DestroyCar tag removes it.
		first.SendMessage("OnTriggerEnter", wall);
		Assert.Contains(first, Engine.scene);
		wall.gameObject.tag = "DestroyCar";
		first.SendMessage("OnTriggerEnter", wall);
		Assert.DoesNotContain(first, Engine.scene);
	}

	[Fact]
	public void SpeedUpEveryFifteenSecondsWithinTheCaps() {
		var speedUp = Add<Animation>();
		Add<playerControler>().TextureSpeedUp = speedUp.transform;
		// 749 frames end at 14.98 s; the frame at 15.00 s raises Speed by 0.04 and cuts the spawn
		// time by 0.08.
		Frames(749);
		Assert.Equal(0.2f, Speed);
		Frames(1);
		Assert.Equal(0.24f, Speed, 4);
		Assert.Equal(0.92f, Spawner.timeofSpawn, 4);
		Assert.Equal("SpeedUp", speedUp.lastPlayed);
		(Speed, Spawner.timeofSpawn) = (0.5f, 0);
		// One more frame, far from the next 15 s step, pulls Speed down to 0.4 and the spawn time
		// up to 0.01.
		Frames(1);
		Assert.Equal((0.4f, 0.01f), (Speed, Spawner.timeofSpawn));
	}

	[Fact]
	public void ScoreCountsFramesAliveAndTheRoadScrollsUntilDeath() {
		var text = Add<GUIText>();
		Add<Score>(text.gameObject);
		var road = Add<Renderer>();
		road.material = new Material();
		Add<RoadScroll>(road.gameObject);
		Frames(10);
		Assert.Equal((10, "Score : 10"), (TimeCount, text.text));
		// Ten frames at -0.015 each.
		Assert.Equal(-0.15f, road.material.mainTextureOffset.y, 4);
		PauseButton.Pause = true;
		Frames(5);
		(PauseButton.Pause, died) = (false, true);
		// Five paused frames and five after death add no score and no scroll.
		Frames(5);
		Assert.Equal(10, TimeCount);
		Assert.Equal(-0.15f, road.material.mainTextureOffset.y, 4);
	}

	[Fact]
	public void CrashIntoACarEndsTheRunAndShowsTheMenu() {
		var player = Add<playerControler>().gameObject;
		var menu = Add<GUIMenu>();
		(menu.Retry, menu.Menu) = (new GameObject { active = false }.transform, new GameObject { active = false }.transform);
		var other = new GameObject { tag = "Wall" }.AddComponent<Collider>();
		player.SendMessage("OnTriggerEnter", other);
		// A Wall contact neither ends the run nor lowers the speed.
		Frames(1);
		Assert.Equal((false, 0.2f, false, false), (died, Speed, Handheld.vibrated, menu.Retry.active));
		(TimeCount, Leaderboard.HeightScore, other.gameObject.tag) = (50, 40, "Car");
		player.SendMessage("OnTriggerEnter", other);
		// A Car contact ends the run: Speed drops from 0.2 to 0.1, the phone vibrates, an ad
		// shows, the run's 50 beats the best of 40 and the menu buttons appear.
		Frames(1);
		Assert.Equal((true, 0.1f, true, true, 50, true, true),
			(died, Speed, Handheld.vibrated, AdMobUnityPlugin.showing, Leaderboard.HeightScore, menu.Retry.active, menu.Menu.active));
		TimeCount = 39;
		// A later run of 39, below the best of 50, leaves the best as it was.
		player.SendMessage("OnTriggerEnter", other);
		Assert.Equal(50, Leaderboard.HeightScore);
	}

	[Fact]
	public void PauseButtonStopsTimeAndResumesIt() {
		var text = Add<GUIText>();
		Button<PauseButton>().PauseText = text.transform;
		Add<playerControler>();
		Frames(1);
		Assert.Equal((1f, " ", Color.grey), (Time.timeScale, text.text, RenderSettings.ambientLight));
		Tap();
		var paused = Time.time;
		// With timeScale 0 the engine skips the clock step, so three frames leave Time.time where
		// it was.
		Frames(3);
		Assert.Equal((true, 0f, "PAUSED", Color.black, paused), (PauseButton.Pause, Time.timeScale, text.text, RenderSettings.ambientLight, Time.time));
		// The engine still sends Update and OnGUI while paused, so the second touch is seen and
		// time resumes.
		Tap();
		Assert.Equal((false, 1f, " "), (PauseButton.Pause, Time.timeScale, text.text));
	}

	[Fact]
	public void MainMenuButtonBanksTheRunAndSaves() {
		(TimeCount, Money) = (25, 10);
		Button<MainMenu>();
		Tap();
		Assert.Equal(("mainmenu", 35, 0, 35), (loadedLevelName, Money, TimeCount, PlayerPrefs.GetInt("Money")));
	}

	[Fact]
	public void ChangeLevelLoadsOnlyOnOneTouchInside() {
		Button<ChangeLevel>().Level = "StoreCategories";
		// A tap outside the button and a two-finger tap inside are both ignored.
		Tap(150);
		Tap(50, 2);
		Assert.Null(loadedLevelName);
		Tap();
		Assert.Equal("StoreCategories", loadedLevelName);
	}

	[Fact]
	public void BuyCollerChangesTheColourOnlyWhenPaid() {
		var buy = Button<buyColler>();
		(buy.CarColler, buy.Cost, Money) = ("Blue", 300, 299);
		Tap();
		Assert.Equal((299, "Red"), (Money, CarColor));
		Money = 300;
		// Exactly the cost is enough and leaves 0.
		Tap();
		Assert.Equal((0, "Blue", "StoreCategories", "Blue"), (Money, CarColor, loadedLevelName, PlayerPrefs.GetString("CurrentColor", "")));
	}

	[Fact]
	public void CarShowsTheActiveModelInTheChosenColourAndOnlyItsSwatches() {
		var look = Add<CarandMaterial>();
		(look.CarTransform, look.BugattiTransform, look.RBlue, look.BYellow) = (Add<Renderer>().transform, Add<Renderer>().transform, new Material(), new Material());
		var shop = Add<ChangeCarShopCollor>();
		var s = Enumerable.Range(0, 6).Select(i => new GameObject().transform).ToArray();
		(shop.RedRed, shop.RedBlue, shop.RedYellow, shop.BugattiRed, shop.BugattiBlack, shop.BugattiYellow) = (s[0], s[1], s[2], s[3], s[4], s[5]);
		CarColor = "Blue";
		Frames(1);
		Assert.Equal((true, false, look.RBlue), (look.CarTransform.active, look.BugattiTransform.active, look.CarTransform.renderer.material));
		// The three Red fields' swatches show and the three Bugatti ones hide; the second half
		// checks the reverse.
		Assert.Equal(new[] { true, true, true, false, false, false }, s.Select(t => t.active));
		(ActiveCar, CarColor) = ("Bugatti", "Yellow");
		Frames(1);
		Assert.Equal((false, true, look.BYellow), (look.CarTransform.active, look.BugattiTransform.active, look.BugattiTransform.renderer.material));
		Assert.Equal(new[] { false, false, false, true, true, true }, s.Select(t => t.active));
	}

	[Fact]
	public void MusicButtonTogglesTheMusicAndMusicStatusFollowsIt() {
		var button = Button<musicButton>();
		(button.texOn, button.texOff) = (new Texture(), new Texture());
		var music = Add<MusicStatus>().MusicObject = new GameObject().transform;
		// With Music false the first frame shows texOff and hides the music object; each tap flips
		// all three.
		Frames(1);
		Assert.Equal((button.texOff, false), (button.guiTexture.texture, music.active));
		Tap();
		Assert.Equal((true, button.texOn, true), (musicButton.Music, button.guiTexture.texture, music.active));
		Tap();
		Assert.Equal((false, button.texOff, false), (musicButton.Music, button.guiTexture.texture, music.active));
	}

	[Fact]
	public void GuiScaleSizesTheInsetByScreenFractions() {
		var texture = Add<GUITexture>();
		Add<guiScale>(texture.gameObject);
		Frames(1);
		var inset = texture.pixelInset;
		// On the 800 by 480 screen x and y are 0.2 of the width and height, the width is 0.6 of
		// the screen's and the height half of it.
		Assert.Equal(160, inset.x, 3);
		Assert.Equal(96, inset.y, 3);
		Assert.Equal(480, inset.width, 3);
		Assert.Equal(240, inset.height, 3);
	}
}

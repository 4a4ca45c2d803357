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
		(Speed, Spawner.timeofSpawn, Spawner.timestartspawn, Car, ActiveCar) = (0.2f, 1, 2, "Red", "Red");
		died = PauseButton.Pause = musicButton.Music = AdMobUnityPlugin.showing = Handheld.vibrated = false;
		(Time.time, Time.timeScale, Input.touches, Input.acceleration, loadedLevelName) = (0, 1, new Touch[0], Vector3.zero, null);
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "PlayerPrefs-test.txt");
		File.Delete(PlayerPrefs.path);
	}

	static T Add<T>(GameObject owner = null) where T : Component, new() { return (owner ?? new GameObject()).AddComponent<T>(); }
	static T Button<T>() where T : Component, new() {
		var button = Add<GUITexture>();
		button.pixelInset = new Rect(0, 0, 100, 100);
		return Add<T>(button.gameObject);
	}
	static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }
	static void Tap(float x = 50, int fingers = 1) {
		Input.touches = Enumerable.Repeat(new Touch { position = new Vector2(x, 50) }, fingers).ToArray();
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	[Fact]
	public void BuyCarTakesTheCostSelectsTheCarAndSaves() {
		var buy = Button<buyCar>();
		(buy.CarType, buy.Cost, Money) = ("Bugatti", 500, 499);
		Tap();
		Assert.Equal((499, "Red", null), (Money, ActiveCar, loadedLevelName));
		Money = 600;
		Tap();
		Assert.Equal((100, "Bugatti", "StoreCategories", 100, "Bugatti"), (Money, ActiveCar, loadedLevelName, PlayerPrefs.GetInt("Money"), PlayerPrefs.GetString("CurrentCar", "")));
	}
}

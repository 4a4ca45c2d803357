/*
 * Stores money, car model, colour and best score in PlayerPrefs and copies them back into the
 * shared statics.
 */
using UnityEngine;
public class SaveLoad : MonoBehaviour {
	public static void Save () {
		 PlayerPrefs.SetInt("Money",Score.Money);
		 PlayerPrefs.SetString("CurrentCar",CarandMaterial.ActiveCar);
		 PlayerPrefs.SetString("CurrentColor",CarandMaterial.CarColor);
		 PlayerPrefs.SetInt("BestScore",Leaderboard.HeightScore);
	}
        public static void Load () {
		// A missing int key reads as 0, while missing car and colour keys fall back to the current
		// values.
		int Money = PlayerPrefs.GetInt("Money");
		string CurrentCar = PlayerPrefs.GetString("CurrentCar", CarandMaterial.ActiveCar);
		string CurrentColor = PlayerPrefs.GetString("CurrentColor", CarandMaterial.CarColor);
		int BestScore = PlayerPrefs.GetInt("BestScore");
		Score.Money = Money;
		CarandMaterial.ActiveCar = CurrentCar;
		CarandMaterial.CarColor = CurrentColor;
		Leaderboard.HeightScore = BestScore;
	}
}

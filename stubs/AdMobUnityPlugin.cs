// Stand-in for the AdMob ad plugin, an ad service that is not rebuilt here: it only notes whether an ad is showing.
public class AdMobUnityPlugin {
	public static bool showing;
	public static void ShowAds() { showing = true; }
	public static void HideAds() { showing = false; }
}

// Stand-in for the ad service: it shows no ad and opens no page, it only logs what it would do.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
	public static PromiseAdsManager Instance { get; } = new PromiseAdsManager();

	// Nothing once the player has removed ads.
	public void ShowAd(GameState state)
	{
		if (PlayerPrefs.GetString("NoAds") != "true")
			Debug.Log("ad: " + state);
	}

	public void ShowMoreGamesNew() => Debug.Log("more games: the page would open");
}

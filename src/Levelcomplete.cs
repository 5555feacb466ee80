/*
 * Scores a finished level from the car's elapsed time, adds that score to the saved total and
 * raises the saved unlock count. It then shows the star rating and animates the result screen in.
 * Start must call showRating before touching PlayerPrefs, because levelscore stays zero until a
 * rating is picked. The static nextlevel carries the finished level number to the truck screen,
 * which loads it after nextLevelFun adds one.
 */
using System;
using UnityEngine;
/// <summary>
/// Defines the script "Levelcomplete".
/// </summary>
public class Levelcomplete : MonoBehaviour
{

	public GameObject homebtn, moregamesbtn, nextbtn, star1, star2, star3, leveltitle;
	public TextMesh scoretxt;
	public TextMesh totalscoretxt;
	public static int nextlevel;
	private bool draw2Stars = false;
	private bool draw3Stars = false;
	private bool draw1Stars = false;

	private float _totalSecs;
	private int Score;
	private int levelscore;
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;
	public static Levelcomplete obj;


	// Use this for initialization
	void Start()
	{
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
		// Finishing level 3 gives unlocklevel 4, which is saved only when above the stored value,
		// so replaying an early level never lowers progress.
		unlocklevel = nextlevel;
		unlocklevel++;
		showRating();
		PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
		scoretxt.text = levelscore.ToString();
		totalscoretxt.text = PlayerPrefs.GetInt(gameEnum.Score).ToString();
		if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
		}
		if (draw1Stars)
		{

			star1.SetActive(true);
			star2.SetActive(false);
			star3.SetActive(false);
		}
		else if (draw2Stars)
		{

			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(false);
		}
		else if (draw3Stars)
		{

			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
		}
		anim();
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}

	/// <summary>
	/// Bands use the absolute time: up to 100 seconds gives 3 stars and 500 points, above 100 up to
	/// 180 gives 2 stars and 200, and above 180 gives 1 star and 100; for example, 150 seconds
	/// scores 200.
	/// </summary>
	private void showRating()
	{
		obj = this;
		_totalSecs = Math.Abs(JControlledCar.timeseconds);
		if ((_totalSecs > 100) && (_totalSecs <= 180))
		{
			draw2Stars = true;
			levelscore = 200;
		}
		else if (_totalSecs > 180)
		{
			draw1Stars = true;
			levelscore = 100;
		}
		else if (_totalSecs <= 100)
		{
			draw3Stars = true;
			levelscore = 500;
		}
	}

	private void anim()
	{
		// Stars slide to local z -0.1 in turn at 0.2, 0.6 and 1 second delays, while the buttons
		// rise in at 0.7 to 0.9 seconds.
		iTween.MoveTo(star1, iTween.Hash("z", -0.1f, "time", 0.5, "delay", 0.2, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(star2, iTween.Hash("z", -0.1f, "time", 0.5, "delay", 0.6, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(star3, iTween.Hash("z", -0.1f, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo(homebtn, iTween.Hash("y", -2.516819f, "time", 0.5, "delay", 0.7, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveTo(moregamesbtn, iTween.Hash("y", -2.516819f, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveTo(nextbtn, iTween.Hash("y", -2.516819f, "time", 0.5, "delay", 0.9, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));

		iTween.MoveTo(leveltitle, iTween.Hash("y", 2.8f, "time", 0.5, "delay", 0.01, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
	}
	public void replayFun()
	{
		newsmoothfollow.showbtns = false;

		// Replay reloads the same level through the Loading scene, e.g. "LEVEL3".
		Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
		Application.LoadLevel("Loading");
	}
	public void nextLevelFun()
	{
		// With nextlevel 3 this becomes 4, and the flag makes the truck screen load "LEVEL4"
		// directly once a truck is picked.
		nextlevel++;
		newsmoothfollow.showbtns = false;
		selectedBikeData.cameFromLevelCompeter = true;
		Loading.levelName = "Truckselection";
		Application.LoadLevel("Loading");
	}
}

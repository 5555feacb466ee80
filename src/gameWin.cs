/*
 * Grades the finished level by its elapsed time, adds the level score to the saved total, and
 * raises the saved count of unlocked levels. It then shows the matching stars and animates the
 * panel in. showRating must run before the score is saved, because it sets levelscore and the star
 * flags. replayFun and nextLevelFun both go through the Loading scene after setting the static
 * Loading.levelName.
 */
using UnityEngine;

public class gameWin : MonoBehaviour {

	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject star1, star2, star3;
	public GameObject Wintitle;
	public TextMesh scoretxt;
	public TextMesh totalscoretxt;
	public static int nextlevel;
	private bool draw2Stars;
	private bool draw3Stars;
	private bool draw1Stars;
	private float _totalSecs;
	private int Score;
	private int levelscore;
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;

	void Start()
	{
		levelcomplete = true;

		nextlevel = JControlledCar.currentlevel;

		
		
		unlocklevel = nextlevel;
		// unlocklevel is the current level plus one, so finishing level 3 gives 4. The count is
		// saved only if 4 is above the stored count, so replaying an earlier level never lowers
		// progress.
		unlocklevel++;
		showRating ();

		PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore);
		scoretxt.text = "" + levelscore;
		totalscoretxt.text = "" + PlayerPrefs.GetInt (gameEnum.Score);

		if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, (unlocklevel));
		}


		// showRating sets at most one flag, and only the first flag that is set here is acted on.
		if(draw1Stars==true){
			star1.SetActive(true); 
			star2.SetActive(false);
			star3.SetActive(false);
		}
		else if(draw2Stars==true){
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(false);
		}
		else if(draw3Stars==true){
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
		}

		anim ();
	}

	void showRating() {
		// Abs makes a negative timer value grade the same as a positive one. A value up to 100
		// gives 3 stars and 500 points, over 100 up to 180 gives 2 stars and 200, and over 180
		// gives 1 star and 100. For example, 150 gives 200.
		_totalSecs = System.Math.Abs(JControlledCar.timeseconds);

		if (_totalSecs > 100 && _totalSecs <=180) {
			draw2Stars=true;
			levelscore=200;
		}
		else if (_totalSecs >180) {
			draw1Stars=true;
			levelscore=100;
		}
		else if (_totalSecs <=100) {
			draw3Stars=true;
			levelscore=500;
		}
		
		
		
	}
	void anim(){
		
		// The stars move to local z -0.1 at 0.2, 0.4 and 0.6 s, after the title, which starts at
		// 0.01 s.
		iTween.MoveTo(star1,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.2,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(star2,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.4,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(star3,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(homebtn,iTween.Hash("y",-2.517155f,"time",0.5,"delay",0.7,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(moregamesbtn,iTween.Hash("y",-2.517155f,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(Wintitle,iTween.Hash("y",2.8f,"time",0.5,"delay",0.01,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
	}
	public void replayFun(){
		
		newsmoothfollow.showbtns = false;
		// The replay scene name is "LEVEL" plus the current level number.
		Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
		Application.LoadLevel("Loading");		

	}
	public void nextLevelFun(){
		// nextlevel is static, so the incremented value survives the scene load.
		nextlevel++;
		newsmoothfollow.showbtns = false;
		selectedBikeData.cameFromLevelCompeter = true;
		Loading.levelName = "Truckselection";
		Application.LoadLevel("Loading");

	}
}

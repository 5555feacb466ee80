/*
 * Runs the level select screen: on Start it hides the lock of each level the saved unlock count
 * reaches and slides the menu in. Each tap is raycast into the scene, and a hit on an unlocked
 * level object records that level's scene name and hands it to the Loading scene. Level 1 needs no
 * check, while level n needs LevelsUnlocked of at least n. PlayerPrefs.GetInt yields 0 for a
 * missing key, so on a fresh save only level 1 opens and every lock stays visible.
 */
using UnityEngine;
/// <summary>
/// Defines the script "Levelselection".
/// </summary>
public class Levelselection : MonoBehaviour
{
	public static string selectedlevel;
	public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10;
	public GameObject homebtn, moregamesbtn, levels, unlockall;
	RaycastHit hit = new RaycastHit();
	Ray ray;
	public static bool cameFromLevelCompeter;
	// Use this for initialization
	void Start()
	{
		// Resets the car-selection click counter each time this screen opens.
		SelectCar.clickCount = 0;
		checkLevelsLockStatus();
		anim();
	}
	private void anim()
	{
		// MoveFrom starts each object 15 units to the left in local x and eases it back to its
		// placed position; more games moves first and the level grid last.
		iTween.MoveFrom(homebtn, iTween.Hash("x", -15, "time", 0.5, "delay", 0.6, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveFrom(moregamesbtn, iTween.Hash("x", -15, "time", 0.5, "delay", 0.01, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveFrom(unlockall, iTween.Hash("x", -15, "time", 0.5, "delay", 0.3, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveFrom(levels, iTween.Hash("x", -15, "time", 0.5, "delay", 0.8, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
	}
	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The hit object's name decides the level, so the colliders must be named "level1" to
			// "level10"; since the names differ, at most one branch runs per click.
			if (Physics.Raycast(ray, out hit, 1000.0f))
			{
				if (hit.transform.name == "level1")
				{
					// selectedlevel holds the scene name passed to the loading screen, for example
					// "LEVEL1".
					selectedlevel = "LEVEL1";
					MonoBehaviour.print(selectedlevel + "got selected");
					goToOtherLevel();
				}
				// Example: a saved unlock count of 4 lets level2 to level4 through and ignores
				// taps on level5 and above.
				if (hit.transform.name == "level2" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
				{
					selectedlevel = "LEVEL2";
					goToOtherLevel();
				}
				if (hit.transform.name == "level3" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
				{
					selectedlevel = "LEVEL3";
					goToOtherLevel();
				}
				if (hit.transform.name == "level4" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
				{
					selectedlevel = "LEVEL4";
					goToOtherLevel();
				}
				if (hit.transform.name == "level5" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
				{
					selectedlevel = "LEVEL5";
					goToOtherLevel();
				}
				if (hit.transform.name == "level6" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
				{
					selectedlevel = "LEVEL6";
					goToOtherLevel();
				}
				if (hit.transform.name == "level7" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
				{
					selectedlevel = "LEVEL7";
					goToOtherLevel();
				}
				if (hit.transform.name == "level8" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
				{
					selectedlevel = "LEVEL8";
					goToOtherLevel();
				}
				if (hit.transform.name == "level9" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
				{
					selectedlevel = "LEVEL9";
					goToOtherLevel();
				}
				if (hit.transform.name == "level10" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
				{
					selectedlevel = "LEVEL10";
					goToOtherLevel();
				}
			}
		}
	}
	private void goToOtherLevel()
	{
		// When the flag is set, this tap only clears it and no scene loads; the next tap loads
		// normally.
		if (cameFromLevelCompeter)
		{

			cameFromLevelCompeter = false;

		}
		else
		{
			Loading.levelName = selectedlevel;
			Application.LoadLevel("Loading");
		}
	}
	/// <summary>
	/// this function checks the level locks status
	/// </summary>
	public void checkLevelsLockStatus()
	{
		// Locks are only hidden, never shown again, and a count of 10 or more hides all nine.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
		{
			lock2.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
		{
			lock3.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
		{
			lock4.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
		{
			lock5.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
		{
			lock6.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
		{
			lock7.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
		{
			lock8.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
		{
			lock9.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
		{
			lock10.gameObject.SetActive(false);
		}
	}
}

/*
 * Runs the truck selection screen: on Start it saves unlock flags for trucks 3, 4 and 5 once
 * enough levels are open, and shows the share prompt until truck 2 is unlocked by sharing. Each
 * tap is raycast up to 100 units, and a hit on an unlocked truck stores its name in selectedbike.
 * Play then moves straight into the next level after a level-complete screen, or otherwise to
 * level selection through the Loading scene. Locks are refreshed every frame, so a flag set by
 * UnlockShareTruck shows at once.
 */
using UnityEngine;
/// <summary>
/// Defines the script "selected bike data".
/// </summary>
public class selectedBikeData : MonoBehaviour
{
	public static string selectedbike;
	public GameObject bus1, bus2, bus3, bus4, bus5, shareimg, lock3, lock4, lock5;
	public GameObject sharetxt, truck3txt, truck4txt, truck5txt;
	private int bikesUnlocked;
	RaycastHit hit = new RaycastHit();
	Ray ray;
	public static selectedBikeData obj;
	public static bool cameFromLevelCompeter;


	// Use this for initialization, unlocks the trucks earned through the unlocked levels and refreshes their locks
	void Start()
	{
		obj = this;
		SelectCar.clickCount = 0;
		// Thresholds are strict: LevelsUnlocked 4 opens truck 3, 6 opens truck 4 and 8 opens truck
		// 5, and the stored "true" string keeps the truck open in later checks.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
		{
			PlayerPrefs.SetString(gameEnum.Bus3unlocked, "true");
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
		{
			PlayerPrefs.SetString(gameEnum.Bus4unlocked, "true");
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
		{
			PlayerPrefs.SetString(gameEnum.Bus5unlocked, "true");
		}
		if (PlayerPrefs.GetString(gameEnum.Bus2unlocked) == "true")
		{
			shareimg.gameObject.SetActive(false);
		}
		else
		{
			shareimg.gameObject.SetActive(true);
		}

		checkBikesLockStatus();


	}
	/// <summary>
	/// Saves truck 2's flag and hides the share image; sharetxt is tested first because it may be
	/// unassigned.
	/// </summary>
	public void UnlockShareTruck()
	{
		PlayerPrefs.SetString(gameEnum.Bus2unlocked, "true");
		shareimg.gameObject.SetActive(false);
		if (sharetxt)
		{
			sharetxt.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 100.0f))
			{
				Debug.Log(hit.transform.name + " ::kkk");
				if (hit.transform.name == "bus1")
				{
					Debug.Log("kkk go to level one1");
					selectedbike = "Bus1";
					goToOtherLevel();
				}
				if (hit.transform.name == "bus2")
				{
					selectedbike = "Bus2";
					goToOtherLevel();
				}
				// The same thresholds, or a bought truck, gate selection, so a click on a locked truck does nothing.
				if (hit.transform.name == "bus3" && (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 || PlayerPrefs.GetString(gameEnum.Bus3unlocked) == "true"))
				{
					selectedbike = "Bus3";
					goToOtherLevel();
				}
				if (hit.transform.name == "bus4" && (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 || PlayerPrefs.GetString(gameEnum.Bus4unlocked) == "true"))
				{
					selectedbike = "Bus4";
					goToOtherLevel();
				}
				if (hit.transform.name == "bus5" && (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 || PlayerPrefs.GetString(gameEnum.Bus5unlocked) == "true"))
				{
					selectedbike = "Bus5";
					goToOtherLevel();
				}
			}
		}
		checkBikesLockStatus();
	}
	private void goToOtherLevel()
	{
		Debug.Log("kkk going to other page222");
		if (cameFromLevelCompeter)
		{
			// Loads the level scene by name without the Loading scene, e.g. nextlevel 4 gives
			// "LEVEL4", then clears the flag so the next pick goes to level selection.
			Application.LoadLevel("LEVEL" + Levelcomplete.nextlevel);
			cameFromLevelCompeter = false;
		}
		else
		{
			Debug.Log("kkk going to other page");
			Loading.levelName = "LEVELSELECTION";
			Application.LoadLevel("Loading");
		}

	}

	/// <summary>
	/// this function checks if the bike is unlocked or not
	/// </summary>
	public void checkBikesLockStatus()
	{
		// Uses the same test as the selection gate in Update, so a hidden lock always matches a
		// selectable truck.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 || PlayerPrefs.GetString(gameEnum.Bus3unlocked) == "true")
		{
			lock3.gameObject.SetActive(false);
			truck3txt.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 || PlayerPrefs.GetString(gameEnum.Bus4unlocked) == "true")
		{
			lock4.gameObject.SetActive(false);
			truck4txt.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 || PlayerPrefs.GetString(gameEnum.Bus5unlocked) == "true")
		{
			lock5.gameObject.SetActive(false);
			truck5txt.gameObject.SetActive(false);
		}

	}
}

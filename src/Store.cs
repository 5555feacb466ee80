/*
 * Slides the store's five buttons in from the left when the scene starts, and saves unlock flags
 * to PlayerPrefs when a purchase handler is called. Start publishes the instance through the
 * static obj before it starts the animation.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject noads;
	public GameObject unlockall;
	public GameObject unlock2;
	public static Store obj;
	// Use this for initialization
	void Start () {
		obj = this;
		anim ();
	}
	void anim(){
		// MoveFrom places each button at local x -15 and eases it back to its placed position. The
		// delays stagger the buttons from unlock2 at 0.01 s to homebtn at 0.8 s.
		iTween.MoveFrom(homebtn,iTween.Hash("x",-15,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",-15,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(noads,iTween.Hash("x",-15,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(unlockall,iTween.Hash("x",-15,"time",0.5,"delay",0.3,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(unlock2,iTween.Hash("x",-15,"time",0.5,"delay",0.01,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));

	}
	public void unlockallbuses(){
		// Each flag is stored as the string "true", not as an int.
		PlayerPrefs.SetString(gameEnum.Bus2unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus3unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus4unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus5unlocked, "true");
	}
	public void unlockallLevelsBuses(){
		// Writes 11 directly, without comparing it to the stored count.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);

		PlayerPrefs.SetString(gameEnum.Bus2unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus3unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus4unlocked, "true");
		PlayerPrefs.SetString(gameEnum.Bus5unlocked, "true");
	}
}

/*
 * Shows the level-failed screen. On start it stores itself in the static obj field, slides the
 * home, more-games and replay buttons and the fail title into place with staggered delays, and
 * asks the ad manager for the level-fail ad. retryFun sets up and loads the loading scene for the
 * current level.
 */
using UnityEngine;

public class levelfail : MonoBehaviour
{
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject replaybtn;
    public GameObject failtitle;
    /// <summary>
    /// Set in Start, so it stays null until this screen has started.
    /// </summary>
    public static levelfail obj;
    private bool rateUsclicked;
    private bool mgamesclicked;


    void Start()
    {
        obj = this;
        anim();
        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
    }
        
    void anim()
    {
        // The tweens run at once but their delays stagger them: title at 0.01s, more-games at
        // 0.1s, replay at 0.3s, home at 0.6s. "islocal" makes each y a position in parent space.
        iTween.MoveTo(homebtn, iTween.Hash("y", -0.4400331f, "time", .5, "delay", .6, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(moregamesbtn, iTween.Hash("y", -0.4400331f, "time", .5, "delay", .1, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(replaybtn, iTween.Hash("y", -0.4400331f, "time", .5, "delay", .3, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(failtitle, iTween.Hash("y", 2.429856f, "time", .5, "delay", .01, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));

    }
    public void retryFun()
    {
        // The name is built from the current level number, so level 3 gives "LEVEL3".
        Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
        newsmoothfollow.showbtns = false;
        Application.LoadLevel("Loading");

    }

}

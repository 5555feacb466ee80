/*
 * Sets up the main menu. Start writes a default for each saved setting that has no value yet. The
 * bus 2 to 5 unlock flags and the no-ads flag are set to the string "false", levels unlocked to 1
 * and score to 0. Existing values are never overwritten. It then tweens the title and buttons into
 * place and asks the ad manager for the menu ad.
 */
using UnityEngine;

public class menu : MonoBehaviour
{
    public GameObject playbtn;
    public GameObject storebtn;
    public GameObject settingsbtn;
    public GameObject gameTitle;
    public GameObject moregamesbtnmenu;

    void Start()
    {

        // The HasKey guard means defaults are written only when a key is missing, such as on first
        // launch. Saved progress survives later visits to the menu.
        if (!PlayerPrefs.HasKey(gameEnum.Bus2unlocked))
        {
            // These flags are stored as strings, so readers must use GetString and compare text,
            // not GetInt.
            PlayerPrefs.SetString(gameEnum.Bus2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Bus3unlocked))
        {
            PlayerPrefs.SetString(gameEnum.Bus3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Bus4unlocked))
        {
            PlayerPrefs.SetString(gameEnum.Bus4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Bus5unlocked))
        {
            PlayerPrefs.SetString(gameEnum.Bus5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.NoAds))
        {
            PlayerPrefs.SetString(gameEnum.NoAds, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
        {
            // The unlocked-level count starts at 1, not 0.
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }
        if (!PlayerPrefs.HasKey(gameEnum.Score))
        {
            PlayerPrefs.SetInt(gameEnum.Score, 0);
        }


        anim();
        PromiseAdsManager.Instance.ShowAd(GameState.MENU);
    }


    void anim()
    {
        // Entry order: title at 0.02s, then the play button slides along x at 0.5s over 0.8s,
        // store at 1s, and settings with more-games together at 1.5s. All use ease-out-cubic in
        // local space.
        iTween.MoveTo(gameTitle, iTween.Hash("y", 1.849372f, "time", .5, "delay", .02, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(settingsbtn, iTween.Hash("y", -2.571199f, "time", .5, "delay", 1.5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(moregamesbtnmenu, iTween.Hash("y", -2.571199f, "time", .5, "delay", 1.5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(storebtn, iTween.Hash("y", -1.631463f, "time", .5, "delay", 1, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
        iTween.MoveTo(playbtn, iTween.Hash("x", 3.44773f, "time", .8, "delay", .5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
    }
}

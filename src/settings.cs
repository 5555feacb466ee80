/*
 * Runs the settings screen, which on Start eases the home, more games and sound buttons to local y
 * -1.918809 and the title to 2.359662, staggered so the title moves first, then more games, sound
 * and home.
 */
using UnityEngine;
/// <summary>
/// Defines the script "settings".
/// </summary>
public class settings : MonoBehaviour
{

	public GameObject homebtn, moregamesbtn, soundbtn, pagetitle;

	void Start()
	{
		anim();
	}
	private void anim()
	{

		iTween.MoveTo(homebtn, iTween.Hash("y", -1.918809f, "time", 0.5, "delay", 0.6, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveTo(moregamesbtn, iTween.Hash("y", -1.918809f, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveTo(soundbtn, iTween.Hash("y", -1.918809f, "time", 0.5, "delay", 0.3, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveTo(pagetitle, iTween.Hash("y", 2.359662f, "time", 0.5, "delay", 0.01, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
	}
}

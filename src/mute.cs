using UnityEngine;
/// <summary>
/// The sound button: a tap mutes or unmutes the game.
/// </summary>
public class mute : MonoBehaviour
{
	public static bool mute1;

	void OnMouseDown()
	{
		mute1 = !mute1;
		AudioListener.volume = mute1 ? 0 : 1;
	}
}

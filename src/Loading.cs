using UnityEngine;
/// <summary>
/// The loading screen: loads the scene named levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	void Start()
	{
		Application.LoadLevel(levelName);
	}
}

using UnityEngine;
/// <summary>
/// The truck of each LEVELn scene: the level number and its timer.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel;
	public static float timeseconds;
	public static bool passcamera;
	public static int camview;
	public static bool gamepause;

	void Start()
	{
		// The scene "LEVEL3" is level 3.
		currentlevel = int.Parse(Application.loadedLevelName.Substring("LEVEL".Length));
		timeseconds = 0;
	}

	void Update()
	{
		timeseconds += Time.deltaTime;
	}
}

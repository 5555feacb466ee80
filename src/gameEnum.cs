/// <summary>
/// The PlayerPrefs keys.
/// </summary>
public class gameEnum
{
	/// <summary>
	/// Score and LevelsUnlocked are stored as ints, the bus keys and NoAds as the strings "true" or
	/// "false".
	/// </summary>
	public const string Score = "Score";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Bus2unlocked = "Bus2unlocked";
	public const string Bus3unlocked = "Bus3unlocked";
	public const string Bus4unlocked = "Bus4unlocked";
	public const string Bus5unlocked = "Bus5unlocked";
	public const string NoAds = "NoAds";
}

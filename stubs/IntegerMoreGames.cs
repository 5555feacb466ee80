// Stand-in for the share sheet plug-in: it opens nothing, it only logs.
using UnityEngine;

public class IntegerMoreGames
{
	public static void Share() => Debug.Log("share: the share sheet would open");
}

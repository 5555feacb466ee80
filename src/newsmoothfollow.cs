using UnityEngine;
/// <summary>
/// The level camera; its static flag shows the in-game buttons.
/// </summary>
public class newsmoothfollow : MonoBehaviour
{
	public static bool showbtns;
}

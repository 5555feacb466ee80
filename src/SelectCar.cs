using UnityEngine;
/// <summary>
/// Truck selection's arrows: slide the row of trucks one step at a time.
/// </summary>
public class SelectCar : MonoBehaviour
{
	public GameObject trucks;
	public float step = 5;
	public static SelectCar obj;
	// The truck in view, 0 to 4.
	public static int clickCount;

	void Start()
	{
		obj = this;
	}
	// Shows the next truck to the right.
	public void leftmove()
	{
		if (clickCount < 4)
		{
			slide(1);
		}
	}
	public void rightmove()
	{
		if (clickCount > 0)
		{
			slide(-1);
		}
	}
	// The row moves left by one step for each truck passed.
	void slide(int trucksPassed)
	{
		clickCount += trucksPassed;
		iTween.MoveTo(trucks, iTween.Hash("x", trucks.transform.localPosition.x - trucksPassed * step, "time", 0.5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
	}
}

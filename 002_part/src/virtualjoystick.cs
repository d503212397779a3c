using UnityEngine;

/// <summary>
/// The on-screen gear stick of the truck and bus (CarControleScriptAndroid.imt6). GearNum is 0 in
/// neutral, otherwise 1 to 6.
/// </summary>
[System.Serializable]
public class virtualjoystick : MonoBehaviour
{
	// The stick's frame in screen pixels, in GUI space (origin top-left) like DireksiyonAndroid's
	// frame, so touch y is flipped to test against it.
	public Rect joystickRect;

	public int GearNum;

	// -1 while no finger holds the stick.
	private int heldFinger = -1;

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if (heldFinger == -1 && touch.phase == TouchPhase.Began && joystickRect.Contains(point))
			{
				heldFinger = touch.fingerId;
			}
			if (touch.fingerId == heldFinger)
			{
				// H pattern: columns 1-2, 3-4, 5-6; the top third holds the odd gear, the bottom
				// third the even one, the middle row is neutral. A finger past the frame keeps the
				// nearest slot.
				int column = Mathf.Clamp((int)((point.x - joystickRect.x) * 3f / joystickRect.width), 0, 2);
				int row = Mathf.Clamp((int)((point.y - joystickRect.y) * 3f / joystickRect.height), 0, 2);
				if (row == 0)
				{
					GearNum = column * 2 + 1;
				}
				else if (row == 2)
				{
					GearNum = column * 2 + 2;
				}
				else
				{
					GearNum = 0;
				}
				// Lifting the finger leaves the gear where it is.
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					heldFinger = -1;
				}
			}
		}
	}
}

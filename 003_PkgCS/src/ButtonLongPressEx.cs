/*
 * Tracks press state and, once held longer than half a second, fires OnBtnLongPress repeatedly, at
 * most once every 0.1 seconds, then fires OnBtnLongPressEnd on release.
 */
using UnityEngine;

public class ButtonLongPressEx : UBehaviorEx {

	private float StartTime = 0f;

	public System.Action<GameObject> OnBtnLongPress;
	public System.Action<GameObject> OnBtnLongPressEnd;
	private	bool	_pressed = false;

	void OnPress(bool bPress)
	{
		_pressed = bPress;
		
		if (_pressed)
		{
			StartTime = Time.realtimeSinceStartup;
		}
		else
		{
			if (OnBtnLongPressEnd != null)
				OnBtnLongPressEnd.Invoke(gameObject);
		}
	}
	
	private float lastAction = 0.0f;

	void Update()
	{
		if (_pressed)
		{
			// For a press at 10.0, repeats begin on the first frame after 10.5 and then come at
			// least 0.1 apart, so the exact timing follows the frame rate.
			if (Time.realtimeSinceStartup - StartTime > 0.5)
			{
				if (Time.realtimeSinceStartup - lastAction > 0.1)
				{
					lastAction = Time.realtimeSinceStartup;
					OnLongPress();
				}
			}
		}
	}

	void OnLongPress()
	{
		if (OnBtnLongPress != null)
			OnBtnLongPress.Invoke(gameObject);
	}
}

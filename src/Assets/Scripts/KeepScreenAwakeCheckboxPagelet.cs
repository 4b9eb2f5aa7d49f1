/*
 * Checkbox that stores the keep-screen-awake preference and applies it to the device sleep timeout
 * straight away.
 */
using UnityEngine;


public class KeepScreenAwakeCheckboxPagelet : CheckboxPagelet
{
	public KeepScreenAwakeCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsKeepScreenAwake();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetKeepScreenAwake(isTicked);
		// Unticking restores the system's own sleep setting rather than setting a fixed timeout.
		if (isTicked)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
		else
		{
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
}

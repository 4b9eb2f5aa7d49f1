/*
 * Checkbox that starts from and stores the mute-sound preference on each change.
 */
using UnityEngine;


public class MuteSoundCheckboxPagelet : CheckboxPagelet
{
	public MuteSoundCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsMuteSound();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetMuteSound(isTicked);
	}
}

/*
 * Checkbox that starts from and stores the mute-music preference on each change.
 */
using UnityEngine;


public class MuteMusicCheckboxPagelet : CheckboxPagelet
{
	public MuteMusicCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsMuteMusic();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetMuteMusic(isTicked);
	}
}

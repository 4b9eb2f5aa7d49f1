/*
 * Checkbox ticked when the page-turn sound is disabled; it stores the inverse of its tick state as
 * that setting.
 */
using UnityEngine;


public class MutePageTurnSoundCheckboxPagelet : CheckboxPagelet
{
	public MutePageTurnSoundCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = !Preferences.IsPageTurnSoundEffectEnabled();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetPageTurnSoundEffectEnabled(!isTicked);
	}
}

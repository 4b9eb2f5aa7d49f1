/*
 * Checkbox that stores the tap-paging preference and applies it at once to the live page browsers.
 */
using UnityEngine;


public class TapPagingEnabledCheckboxPagelet : CheckboxPagelet
{
	public TapPagingEnabledCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsTapPagingEnabled();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetTapPagingEnabled(isTicked);
		// Both browsers get the flag, so switching layouts later keeps the same behaviour.
		EighthContinentBehaviour.INSTANCE.singlePageBrowser.isTapPagingEnabled = isTicked;
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.isTapPagingEnabled = isTicked;
	}
}

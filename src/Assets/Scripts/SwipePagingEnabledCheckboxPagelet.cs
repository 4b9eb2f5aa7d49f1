/*
 * Checkbox that stores the swipe-paging preference and applies it at once to the live page
 * browsers.
 */
using UnityEngine;


public class SwipePagingEnabledCheckboxPagelet : CheckboxPagelet
{
	public SwipePagingEnabledCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsSwipePagingEnabled();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetSwipePagingEnabled(isTicked);
		// Both the single-page and the double-page browser are updated, so the change holds
		// whichever one is in use.
		EighthContinentBehaviour.INSTANCE.singlePageBrowser.isSwipePagingEnabled = isTicked;
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.isSwipePagingEnabled = isTicked;
	}
}

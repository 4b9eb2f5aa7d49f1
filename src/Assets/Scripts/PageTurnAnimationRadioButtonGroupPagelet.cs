/*
 * Radio group whose selected index starts from the page-turn animation preference and is saved
 * back to it.
 */
using UnityEngine;

public class PageTurnAnimationRadioButtonGroupPagelet : RadioButtonGroupPagelet
{
	
	public PageTurnAnimationRadioButtonGroupPagelet() :
		base (UIConstants.STYLE)
	{
		this.selectedIndex = Preferences.GetPageTurnAnimation();
	}
	
	public override void SetSelectedIndex(int selectedIndex)
	{
		base.SetSelectedIndex(selectedIndex);
		Preferences.SetPageTurnAnimation(selectedIndex);
	}
}

/// <summary>
/// A dialog titled Credits that shows the dialogs/credits text asset in the credits style.
/// </summary>
public class CreditsDialog : EighthContinentDialog
{
	public CreditsDialog() :
		base("Credits", "dialogs/credits", UIConstants.CREDITS_DIALOG_STYLE)
	{
		
	}
}

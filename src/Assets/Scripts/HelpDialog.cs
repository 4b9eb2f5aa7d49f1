/**
 * A dialog of help: its subclasses show their help text in the content browser.
 */
public class HelpDialog : EighthContinentDialog
{
	public HelpDialog() :
		base("Help", null, UIConstants.DIALOG_STYLE)
	{
		
	}
}

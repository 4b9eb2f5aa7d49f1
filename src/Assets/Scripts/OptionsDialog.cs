/// <summary>
/// Dialog titled Options, built by its base from the dialogs/options resource.
/// </summary>
public class OptionsDialog : EighthContinentDialog
{
	public OptionsDialog() :
		base("Options", "dialogs/options", UIConstants.DIALOG_STYLE)
	{
		
	}
}

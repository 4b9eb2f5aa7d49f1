/// <summary>
/// Dialog titled Settings, built by its base from the dialogs/settings resource.
/// </summary>
public class SettingsDialog : EighthContinentDialog
{
	public SettingsDialog() :
		base("Settings", "dialogs/settings", UIConstants.DIALOG_STYLE)
	{
		
	}
}

/// <summary>
/// Dialog titled Save Bookmark, built by its base from the dialogs/save_bookmark resource.
/// </summary>
public class SaveBookmarkDialog : EighthContinentDialog
{
	public SaveBookmarkDialog() :
		base("Save Bookmark", "dialogs/save_bookmark", UIConstants.DIALOG_STYLE)
	{
		
	}
}

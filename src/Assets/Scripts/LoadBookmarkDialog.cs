/// <summary>
/// Dialog titled Load Bookmark, built by its base from the dialogs/load_bookmark resource.
/// </summary>
public class LoadBookmarkDialog : EighthContinentDialog
{
	public LoadBookmarkDialog() :
		base("Load Bookmark", "dialogs/load_bookmark", UIConstants.DIALOG_STYLE)
	{
		
	}
}

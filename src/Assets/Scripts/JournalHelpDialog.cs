/*
 * Help dialog that loads the dialogs/journal_help text resource into its content browser and
 * records that resource id.
 */
using UnityEngine;

public class JournalHelpDialog : HelpDialog
{
	public JournalHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/journal_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/journal_help";
	}
}

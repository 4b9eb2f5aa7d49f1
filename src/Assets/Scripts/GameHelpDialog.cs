/*
 * A help dialog whose browser loads the dialogs/help text and records that id as current.
 */
using UnityEngine;

public class GameHelpDialog : HelpDialog
{
	public GameHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/help")).text, true);
		this._currentTextAssetResourceId = "dialogs/help";
	}
}

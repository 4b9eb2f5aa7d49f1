/*
 * A help dialog whose browser loads the dialogs/hack_help text and records that id as current.
 */
using UnityEngine;

public class HackHelpDialog : HelpDialog
{
	public HackHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/hack_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/hack_help";
	}
}

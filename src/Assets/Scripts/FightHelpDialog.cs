/*
 * A help dialog whose browser loads the dialogs/fight_help text and records that id as current.
 */
using UnityEngine;

public class FightHelpDialog : HelpDialog
{
	public FightHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/fight_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/fight_help";
	}
}

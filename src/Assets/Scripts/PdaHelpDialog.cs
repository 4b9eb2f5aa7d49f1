/*
 * Help dialog that loads the dialogs/pda_help text resource and records that resource id.
 */
using UnityEngine;


public class PdaHelpDialog : HelpDialog
{
	public PdaHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/pda_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/pda_help";
	}
}

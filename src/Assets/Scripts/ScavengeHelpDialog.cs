/*
 * Help dialog that loads the dialogs/scavenge_help text resource and records that resource id.
 */
using UnityEngine;


public class ScavengeHelpDialog : HelpDialog
{
	public ScavengeHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/scavenge_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/scavenge_help";
	}
}

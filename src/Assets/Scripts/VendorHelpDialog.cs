/*
 * Help dialog that loads the dialogs/vendor_help text resource and records that resource id.
 */
using UnityEngine;

public class VendorHelpDialog : HelpDialog
{
	public VendorHelpDialog()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/vendor_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/vendor_help";
	}
}

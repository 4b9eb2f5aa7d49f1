/*
 * Builds a dialog of fixed size: a paper background stretched to fill it, a title label and a
 * close button sharing a top band, and a browser below that loads the given text asset when one is
 * named. Releasing the close button asks the game's behaviour to show no dialog. Hiding stops and
 * clears the browser's pagelets before the base hide runs.
 */
using UnityEngine;

/**
 * A dialog of the game: a title, a close button, and a browser that shows the
 * dialog's markup with its pagelets.
 */
public class EighthContinentDialog : FContainerDialog
{
	public const float WIDTH = 360f;
	public const float TITLE_HEIGHT = 50f;
	public const float CONTENT_HEIGHT = 480f;

	protected FSprite backgroundSprite;
	protected FLabel titleLabel;
	protected Button closeButton;
	protected SinglePageBrowser contentBrowser;
	protected string _currentTextAssetResourceId;

	public EighthContinentDialog(string title, string textAssetResourceId, Style style) : base(style)
	{
		backgroundSprite = new FSprite("paper");
		// The sprite's source size is scaled to 360 by 530, the dialog's full width and height, so
		// any source image fills it.
		backgroundSprite.scaleX = GetWidth() / backgroundSprite.element.sourceSize.x;
		backgroundSprite.scaleY = GetHeight() / backgroundSprite.element.sourceSize.y;
		AddChild(backgroundSprite);

		titleLabel = new FLabel(_style.fontNameBold, title);
		titleLabel.color = _style.textColor;
		titleLabel.scale = 0.5f;
		// The title band is the top TITLE_HEIGHT of the dialog; with 530 in height, its centre
		// sits at 265 - 25 = 240, and the close button shares it.
		titleLabel.y = GetHeight() / 2f - TITLE_HEIGHT / 2f;
		AddChild(titleLabel);

		closeButton = new ChangeColorButton(_style.crossElementName, _style.color, _style.pressedColor);
		closeButton.scale = TITLE_HEIGHT * 0.6f / closeButton.backgroundSprite.element.sourceSize.y;
		closeButton.x = GetWidth() / 2f - TITLE_HEIGHT / 2f;
		closeButton.y = titleLabel.y;
		closeButton.SignalRelease += HandleCloseButtonSignalRelease;
		AddChild(closeButton);

		contentBrowser = new SinglePageBrowser(_style);
		contentBrowser.SetSize(WIDTH, CONTENT_HEIGHT, 0.02f, 0.02f, 0.02f, 0.05f);
		// Shifting down by half the band puts the 480-high browser exactly in the space below the
		// band: -265 to 215.
		contentBrowser.y = -TITLE_HEIGHT / 2f;
		AddChild(contentBrowser);

		_currentTextAssetResourceId = textAssetResourceId;
		if (textAssetResourceId != null)
		{
			contentBrowser.SetContentFromTextAsset(textAssetResourceId, true);
		}
	}

	public override float GetWidth()
	{
		return WIDTH;
	}

	public override float GetHeight()
	{
		return TITLE_HEIGHT + CONTENT_HEIGHT;
	}

	public override void Hide()
	{
		contentBrowser.pageletRegistry.StopAndClear();
		base.Hide();
	}

	protected void HandleCloseButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
	}
}

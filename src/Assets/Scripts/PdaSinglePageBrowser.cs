/// <summary>
/// PDA-styled page browser. Page indicators are color-changing "radio_button" buttons in PDA
/// colors, and switching one on or off only swaps its background element between the plain and
/// "_selected" sprites. The previous and next arrow buttons are created hidden, wired to the base
/// release handlers and placed in the page indicator layer. Fonts map bold and bold-italic to the
/// font name plus "_bold", and normal and italic to the plain name; any other style gives null.
/// </summary>
public class PdaSinglePageBrowser : SinglePageBrowser
{
	public PdaSinglePageBrowser(Style style = null) : base(style) {
	}

	protected override Button CreatePageIndicatorButton()
	{
		return new ChangeColorButton("radio_button", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
	}

	protected override void SwitchPageIndicatorButton(Button button, bool on)
	{
		if (on)
		{
			button.backgroundSprite.SetElementByName("radio_button_selected");
		}
		else
		{
			button.backgroundSprite.SetElementByName("radio_button");
		}
	}

	protected override void CreateNextPreviousPageButtons()
	{
		this.previousPageButton = new ChangeColorButton("arrow_left", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		this.previousPageButton.isVisible = false;
		this.previousPageButton.SignalRelease += this.HandlePreviousPageButtonSignalRelease;
		this.pageIndicatorLayer.AddChild(this.previousPageButton);
		
		this.nextPageButton = new ChangeColorButton("arrow_right", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		this.nextPageButton.isVisible = false;
		this.nextPageButton.SignalRelease += this.HandleNextPageButtonSignalRelease;
		this.pageIndicatorLayer.AddChild(this.nextPageButton);
	}

	public override string GetFontName(BrowserFont browserFont)
	{
		string fontName = null;
		
		if (browserFont.style == BrowserFontStyle.NORMAL)
		{
			fontName = browserFont.name;
		}
		else if (browserFont.style == BrowserFontStyle.BOLD)
		{
			fontName = browserFont.name + "_bold";
		}
		else if (browserFont.style == BrowserFontStyle.ITALIC)
		{
			fontName = browserFont.name;
		}
		else if (browserFont.style == BrowserFontStyle.BOLDITALIC)
		{
			fontName = browserFont.name + "_bold";
		}

		return fontName;
	}

}

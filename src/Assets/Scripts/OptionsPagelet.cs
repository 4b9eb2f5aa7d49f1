/*
 * Builds the in-game options menu as seven full-width buttons stacked from top to bottom. Each
 * button routes its release to a handler that mostly switches the dialog shown by
 * EighthContinentBehaviour.INSTANCE. The only layout state is the running relativeButtonY, lowered
 * by one row after each button, so the order of the blocks in CreateAndAddChildren is the order on
 * screen. Whether the save button is enabled is decided once, at construction, from the current
 * bookmark.
 */
using UnityEngine;

public class OptionsPagelet : FContainerPagelet
{
	
	public OptionsPagelet() :
		base (UIConstants.STYLE)
	{
		CreateAndAddChildren();
	}
	
	public override float GetWidth()
	{
		return 320f;
	}
	
	public override float GetHeight()
	{
		return 380f;
	}
	
	protected void CreateAndAddChildren()
	{
		// Seven rows of about 54.29 in the 380 height, one button per row.
		float slotHeight = (GetHeight() / 7f);

		float containerWidth = GetWidth();
		
		float slotNumberWidth = containerWidth * (1f / 6f);
		
		// The top row is centred at 190 - 27.14, about 162.86. After six decrements the last
		// button, Quit, lands at about -162.86.
		float relativeButtonY = GetHeight() / 2f - (slotHeight * 0.5f);
		
		Button resumeButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		resumeButton.x = 0f;
		resumeButton.y = relativeButtonY;
		// Scales each button's background to span the full 320 width.
		resumeButton.scale = containerWidth / resumeButton.backgroundSprite.element.sourceSize.x;
		resumeButton.SignalRelease += HandleResumeButtonSignalRelease;
		resumeButton.AddLabel(
			_style.fontNameBoldItalic
			, "Resume"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(resumeButton);
		relativeButtonY -= slotHeight;

		// Saving is offered only when a current bookmark exists and carries the "autosave" flag; a
		// null bookmark short-circuits before IsFlagged is called.
		bool saveBookmarkAllowed = EighthContinentBehaviour.INSTANCE.currentBookmark != null && EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("autosave");
		Button saveBookmarkButton = null;

		if (saveBookmarkAllowed)
		{
			saveBookmarkButton = new ChangeColorButton(
				"option_button"
				, _style.backgroundColor
				, _style.backgroundPressedColor
			);
		}
		else
		{
			// This variant uses the disabled sprite and, below, gets no release handler, so
			// tapping it does nothing.
			saveBookmarkButton = new ChangeColorButton(
				"option_button_disabled"
				, _style.backgroundColor
				, _style.backgroundPressedColor
			);
		}
		saveBookmarkButton.x = 0f;
		saveBookmarkButton.y = relativeButtonY;
		saveBookmarkButton.scale = containerWidth / saveBookmarkButton.backgroundSprite.element.sourceSize.x;

		if (saveBookmarkAllowed)
		{
			saveBookmarkButton.SignalRelease += HandleSaveBookmarkButtonSignalRelease;
		}

		saveBookmarkButton.AddLabel(
			_style.fontNameBoldItalic
			, "Save bookmark"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(saveBookmarkButton);
		relativeButtonY -= slotHeight;
		
		Button loadBookmarkButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		loadBookmarkButton.x = 0f;
		loadBookmarkButton.y = relativeButtonY;
		loadBookmarkButton.scale = containerWidth / loadBookmarkButton.backgroundSprite.element.sourceSize.x;
		loadBookmarkButton.SignalRelease += HandleLoadBookmarkButtonSignalRelease;
		loadBookmarkButton.AddLabel(
			_style.fontNameBoldItalic
			, "Load bookmark"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(loadBookmarkButton);
		relativeButtonY -= slotHeight;
		
		Button helpButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		helpButton.x = 0f;
		helpButton.y = relativeButtonY;
		helpButton.scale = containerWidth / helpButton.backgroundSprite.element.sourceSize.x;
		helpButton.SignalRelease += HandleHelpButtonSignalRelease;
		helpButton.AddLabel(
			_style.fontNameBoldItalic
			, "Help"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(helpButton);
		relativeButtonY -= slotHeight;

		
		Button creditsButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		creditsButton.x = 0f;
		creditsButton.y = relativeButtonY;
		creditsButton.scale = containerWidth / creditsButton.backgroundSprite.element.sourceSize.x;
		creditsButton.SignalRelease += HandleCreditsButtonSignalRelease;
		creditsButton.AddLabel(
			_style.fontNameBoldItalic
			, "Credits"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(creditsButton);
		relativeButtonY -= slotHeight;
				
		Button returnToTitleButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		returnToTitleButton.x = 0f;
		returnToTitleButton.y = relativeButtonY;
		returnToTitleButton.scale = containerWidth / returnToTitleButton.backgroundSprite.element.sourceSize.x;
		returnToTitleButton.SignalRelease += HandleReturnToTitleButtonSignalRelease;
		returnToTitleButton.AddLabel(
			_style.fontNameBoldItalic
			, "Return to title"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(returnToTitleButton);
		relativeButtonY -= slotHeight;

		Button quitButton = new ChangeColorButton(
			"option_button"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		quitButton.x = 0f;
		quitButton.y = relativeButtonY;
		quitButton.scale = containerWidth / quitButton.backgroundSprite.element.sourceSize.x;
		quitButton.SignalRelease += HandleQuitButtonSignalRelease;
		quitButton.AddLabel(
			_style.fontNameBoldItalic
			, "Quit game"
			, UIConstants.DIALOG_STYLE.textColor
		);
		AddChild(quitButton);
	}
	
	/// <summary>
	/// Resume only hides the dialog; the current page and bookmark are left as they are.
	/// </summary>
	protected void HandleResumeButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
	}
	
	/// <summary>
	/// Save, load, help and credits each just replace the open dialog with another one.
	/// </summary>
	protected void HandleSaveBookmarkButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SAVE_BOOKMARK);
	}
	
	protected void HandleLoadBookmarkButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.LOAD_BOOKMARK);
	}
	
	protected void HandleSettingsButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SETTINGS);
	}
	
	protected void HandleHelpButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.HELP);
	}
	
	protected void HandleCreditsButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.CREDITS);
	}
	
	/// <summary>
	/// Nothing here saves the current bookmark before going to the title page.
	/// </summary>
	protected void HandleReturnToTitleButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage("title");
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
	}
	
	protected void HandleQuitButtonSignalRelease(Button button)
	{
		// Application.Quit ends the player application; Unity ignores it when running in the
		// editor.
		Application.Quit();
	}
}

/*
 * Builds a six-slot picker for writing the current bookmark into the preferences; it marks the
 * current continue slot and refuses to select it. Everything is laid out once in the constructor
 * from the saved slots. Choosing a slot records selectedSlotIndex, enables the save button and,
 * for a used slot, shows an overwrite warning. The save handler then writes the current bookmark
 * there, makes it the continue slot, commits and closes the dialog.
 */
using UnityEngine;

public class SaveBookmarkSaveSlotPagelet : FContainerPagelet
{
	
	protected Button[] slotButtons;
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	
	protected FSprite selectedSlotTickSprite;
	protected FSprite currentContinueBookmarkSlotSprite;
	
	protected Button saveButton;
	protected FLabel saveButtonLabel;
	
	/// <summary>
	/// Holds the overwrite warning currently shown, or null; it is replaced on each selection.
	/// </summary>
	protected FLabel warningLabel;
	
	/// <summary>
	/// -1 until a selectable slot is tapped; the save handler ignores presses while it is -1.
	/// </summary>
	protected int selectedSlotIndex = -1;
	
	public SaveBookmarkSaveSlotPagelet() :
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
		// Seven rows of about 54.29 in the 380 height, six of them for slots.
		float slotHeight = (380f / 7f);

		float containerWidth = GetWidth();
		
		float slotNumberWidth = containerWidth * (1f / 6f);
		
		slotButtons = new Button[6];
		for (int i = 0; i < 6; ++i)
		{
			slotButtons[i] = new ChangeColorButton(
				"option_button"
				, _style.backgroundColor
				, _style.backgroundPressedColor
			);
			slotButtons[i].scale = containerWidth / slotButtons[i].backgroundSprite.element.sourceSize.x;
			slotButtons[i].x = 0f;
			// Same stacking as the load picker but 10 lower, leaving room for the legend at the
			// top edge: slot 0 is centred at about 152.86 and slot 5 at about -118.57.
			slotButtons[i].y = (GetHeight() / 2f) - (slotHeight * ((float)i + 0.5f)) - 10f;
			slotButtons[i].SignalRelease += HandleSlotButtonSignalRelease;
			AddChild(slotButtons[i]);
		}
		
		bookmarkNumberLabels = new FLabel[6];
		bookmarkLabels = new FLabel[6];
		bookmarkTimestampLabels = new FLabel[6];
		for (int i = 0; i < 6; ++i)
		{
			// An unused slot shows "<Empty>" and keeps a null timestamp, which the layout loop
			// checks.
			if (Preferences.IsBookmarkSlotUsed(i))
			{
				EighthContinentBookmark bookmark = Preferences.LoadBookmarkSlot(i);
				string chapterName = EighthContinentBookmark.GetChapterName(bookmark);
				
				bookmarkLabels[i] = new FLabel(_style.fontNameBoldItalic, bookmark.name + "  -  " + chapterName);
				bookmarkTimestampLabels[i] = new FLabel(_style.fontNameBoldItalic, bookmark.timestamp.ToString("F"));
			}
			else
			{
				bookmarkLabels[i] = new FLabel(_style.fontNameBoldItalic, "<Empty>");
				bookmarkTimestampLabels[i] = null;
			}
		}
		for (int i = 0; i < 6; ++i)
		{
			bookmarkNumberLabels[i] = new FLabel(_style.fontNameBoldItalic, (i+1) + ".");
			bookmarkNumberLabels[i].color = UIConstants.DIALOG_STYLE.textDisabledColor;
			bookmarkNumberLabels[i].x = -(GetWidth() / 2f) + (slotNumberWidth / 2f);
			bookmarkNumberLabels[i].y = slotButtons[i].y;
			bookmarkNumberLabels[i].scale = 0.5f;
			AddChild(bookmarkNumberLabels[i]);

			bookmarkLabels[i].x = -(GetWidth() / 2f) + 5f + slotNumberWidth;
			bookmarkLabels[i].anchorX = 0f;
			bookmarkLabels[i].y = slotButtons[i].y + 8f;
			bookmarkLabels[i].anchorY = 1f;
			bookmarkLabels[i].scale = 0.4f;
			bookmarkLabels[i].color = UIConstants.DIALOG_STYLE.textColor;
			AddChild(bookmarkLabels[i]);

			if (bookmarkTimestampLabels[i] != null)
			{
				// On two-line slots the name rises to 15 above the slot centre and the timestamp's
				// bottom sits 18 below it.
				bookmarkLabels[i].y += 7f;
				
				bookmarkTimestampLabels[i].x = -(GetWidth() / 2f) + 5f + slotNumberWidth;
				bookmarkTimestampLabels[i].anchorX = 0f;
				bookmarkTimestampLabels[i].y = slotButtons[i].y - 18f;
				bookmarkTimestampLabels[i].anchorY = 0f;
				bookmarkTimestampLabels[i].scale = 0.25f;
				bookmarkTimestampLabels[i].color = UIConstants.DIALOG_STYLE.textColor;
				AddChild(bookmarkTimestampLabels[i]);
			}
		}
		
		selectedSlotTickSprite = new FSprite("tick");
		selectedSlotTickSprite.color = _style.pressedColor;
		selectedSlotTickSprite.x = (GetWidth() / 2f) - (slotNumberWidth / 2f) - 3f;
		selectedSlotTickSprite.scale = (slotNumberWidth * 0.8f) / selectedSlotTickSprite.element.sourceSize.y;
		selectedSlotTickSprite.isVisible = false;
		AddChild(selectedSlotTickSprite);
		
		// -1 means there is no continue slot; any other value indexes slotButtons, so it must be 0
		// to 5.
		if (Preferences.GetContinueBookmarkSlotIndex() != -1)
		{
			currentContinueBookmarkSlotSprite = new FSprite("arrow_left");
			currentContinueBookmarkSlotSprite.color = _style.pressedColor;
			// The arrow sits at about 128.33, 2 left of where the tick goes, and is sized to the
			// 53.33 number column.
			currentContinueBookmarkSlotSprite.x = (GetWidth() / 2f) - (slotNumberWidth / 2f) - 5f;
			currentContinueBookmarkSlotSprite.y = slotButtons[Preferences.GetContinueBookmarkSlotIndex()].y;
			currentContinueBookmarkSlotSprite.scale = slotNumberWidth / currentContinueBookmarkSlotSprite.element.sourceSize.y;
			AddChild(currentContinueBookmarkSlotSprite);

			// A second arrow and a text at the top edge (y 190) form a legend for the slot arrow;
			// the arrow is scaled to 30 units tall and the legend only appears when the slot arrow
			// does.
			FSprite currentContinueBookmarkSlotLabelSprite = new FSprite("arrow_left");
			currentContinueBookmarkSlotLabelSprite.color = _style.pressedColor;
			currentContinueBookmarkSlotLabelSprite.x = -(GetWidth() / 2f) + 10f;
			currentContinueBookmarkSlotLabelSprite.y = GetHeight() / 2f;
			currentContinueBookmarkSlotLabelSprite.scale = 30f / currentContinueBookmarkSlotLabelSprite.element.sourceSize.y;
			AddChild(currentContinueBookmarkSlotLabelSprite);

			FLabel currentContinueBookmarkSlotLabel = new FLabel(_style.fontNameBoldItalic, " = current bookmark save slot.");
			currentContinueBookmarkSlotLabel.x = -(GetWidth() / 2f) + 20f;
			currentContinueBookmarkSlotLabel.y = GetHeight() / 2f;
			currentContinueBookmarkSlotLabel.anchorX = 0f;
			currentContinueBookmarkSlotLabel.color = UIConstants.DIALOG_STYLE.textColor;
			currentContinueBookmarkSlotLabel.scale = 0.3f;
			AddChild(currentContinueBookmarkSlotLabel);
		}
		
		// Starts with the disabled look; the slot handler swaps the sprite and label colour, and
		// the -1 check keeps the attached handler inert until then.
		saveButton = new ChangeColorButton(
			"option_button_disabled"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		saveButton.SignalRelease += HandleSaveButtonSignalRelease;
		// -205 puts the button below the warning line at -160 and below the last slot.
		saveButton.y = -205f;
		saveButton.scale = containerWidth / saveButton.backgroundSprite.element.sourceSize.x;
		AddChild(saveButton);
		
		saveButtonLabel = new FLabel(
			_style.fontNameBoldItalic
			, "Save bookmark"
		);
		saveButtonLabel.y = -205f;
		saveButtonLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
		saveButtonLabel.scale = 0.4f;
		AddChild(saveButtonLabel);
	}
	
	protected void HandleSlotButtonSignalRelease(Button button)
	{
		for (int i = 0; i < 6; ++i)
		{
			// The continue slot never matches, so it cannot be chosen as the target; tapping it
			// leaves any earlier selection in place.
			if (slotButtons[i] == button && i != Preferences.GetContinueBookmarkSlotIndex())
			{
				selectedSlotTickSprite.y = slotButtons[i].y;
				selectedSlotTickSprite.isVisible = true;
				this.selectedSlotIndex = i;
				
				saveButtonLabel.color = UIConstants.DIALOG_STYLE.textColor;
				saveButton.backgroundSprite.SetElementByName("option_button");
				
				// The previous warning is removed before the check below, so choosing an empty
				// slot after a used one clears it.
				if (warningLabel != null)
				{
					warningLabel.RemoveFromContainer();
				}
				if (Preferences.IsBookmarkSlotUsed(selectedSlotIndex))
				{
					// The message shows the 1-based slot number, so index 2 reads "bookmark 3".
					warningLabel = new FLabel(_style.fontNameBold, "WARNING: bookmark " + (selectedSlotIndex+1) + " will be overwritten...");
					warningLabel.y = -160f;
					warningLabel.scale = 0.3f;
					warningLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
					AddChild(warningLabel);
				}
			}
		}
	}

	protected void HandleSaveButtonSignalRelease(Button button)
	{
		if (selectedSlotIndex != -1)
		{
			// Writes INSTANCE.currentBookmark as it is; OptionsPagelet wires its save button only
			// when that bookmark is non-null and flagged "autosave".
			Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, selectedSlotIndex);
			// The saved slot becomes the continue slot, and Commit then persists both changes.
			Preferences.SetContinueBookmarkSlotIndex(selectedSlotIndex);
			Preferences.Commit();
			EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
		}
	}
}

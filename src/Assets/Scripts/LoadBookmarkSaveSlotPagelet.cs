/*
 * Builds a six-slot bookmark picker from the saved preferences and, once a used slot is chosen,
 * loads that bookmark into the running game. The constructor lays out all sprites and labels once,
 * so the slot texts show the saved slots as they were at construction. A slot tap records
 * selectedSlotIndex and lights up the load button. The load handler reads that index, makes it the
 * continue slot, commits, rebuilds the game state from it and closes the dialog.
 */
using UnityEngine;

public class LoadBookmarkSaveSlotPagelet : FContainerPagelet
{
	
	protected Button[] slotButtons;
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	
	protected FSprite selectedSlotTickSprite;
	
	protected Button loadButton;
	protected FLabel loadButtonLabel;
	
	/// <summary>
	/// -1 means no slot is chosen yet, and the load handler does nothing while it stays -1.
	/// </summary>
	protected int selectedSlotIndex = -1;
	
	public LoadBookmarkSaveSlotPagelet() :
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
		// The 380-unit height is split into seven rows of about 54.29, and six of them hold slots.
		// Slot i is centred at 190 - 54.29*(i+0.5), so slot 0 sits at about 162.86 and slot 5 at
		// about -108.57.
		float slotHeight = (380f / 7f);

		float containerWidth = GetWidth();
		
		// The left sixth, about 53.33 of 320, is the column for the slot number; the tick sprite
		// uses the same width on the right.
		float slotNumberWidth = containerWidth * (1f / 6f);
		
		slotButtons = new Button[6];
		for (int i = 0; i < 6; ++i)
		{
			slotButtons[i] = new ChangeColorButton(
				"option_button"
				, _style.backgroundColor
				, _style.backgroundPressedColor
			);
			// Scales each button so its background sprite spans the full 320 width.
			slotButtons[i].scale = containerWidth / slotButtons[i].backgroundSprite.element.sourceSize.x;
			slotButtons[i].x = 0f;
			slotButtons[i].y = (GetHeight() / 2f) - (slotHeight * ((float)i + 0.5f));
			slotButtons[i].SignalRelease += HandleSlotButtonSignalRelease;
			AddChild(slotButtons[i]);
		}
		
		bookmarkNumberLabels = new FLabel[6];
		bookmarkLabels = new FLabel[6];
		bookmarkTimestampLabels = new FLabel[6];
		for (int i = 0; i < 6; ++i)
		{
			// Empty slots get an "<Empty>" label and a null timestamp entry, which the layout loop
			// below checks before positioning.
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

			// Text starts 5 units right of the number column, at about -101.67, and hangs down
			// from 8 above the slot centre.
			bookmarkLabels[i].x = -(GetWidth() / 2f) + 5f + slotNumberWidth;
			bookmarkLabels[i].anchorX = 0f;
			bookmarkLabels[i].y = slotButtons[i].y + 8f;
			bookmarkLabels[i].anchorY = 1f;
			bookmarkLabels[i].scale = 0.4f;
			bookmarkLabels[i].color = UIConstants.DIALOG_STYLE.textColor;
			AddChild(bookmarkLabels[i]);

			if (bookmarkTimestampLabels[i] != null)
			{
				// With a timestamp, the name moves up 7 more to 15 above centre and the small
				// timestamp's bottom sits 18 below centre, so both lines fit in one slot.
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
		// Placed at about 130.33 on the right and hidden until a slot is chosen; its height is 80%
		// of the number column width.
		selectedSlotTickSprite.x = (GetWidth() / 2f) - (slotNumberWidth / 2f) - 3f;
		selectedSlotTickSprite.scale = (slotNumberWidth * 0.8f) / selectedSlotTickSprite.element.sourceSize.y;
		selectedSlotTickSprite.isVisible = false;
		AddChild(selectedSlotTickSprite);
		
		// Starts with the disabled sprite and a grey label, which the slot handler swaps when a
		// used slot is picked. The release handler is attached anyway, and its -1 check keeps it
		// inert until then.
		loadButton = new ChangeColorButton(
			"option_button_disabled"
			, _style.backgroundColor
			, _style.backgroundPressedColor
		);
		loadButton.SignalRelease += HandleLoadButtonSignalRelease;
		loadButton.y = -195f;
		loadButton.scale = containerWidth / loadButton.backgroundSprite.element.sourceSize.x;
		AddChild(loadButton);
		
		loadButtonLabel = new FLabel(
			_style.fontNameBoldItalic
			, "Load bookmark"
		);
		loadButtonLabel.y = -195f;
		loadButtonLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
		loadButtonLabel.scale = 0.4f;
		AddChild(loadButtonLabel);
	}
	
	/// <summary>
	/// Compares the released button against every slot; a tap on an empty slot matches no used slot
	/// and changes nothing, so any earlier selection stays.
	/// </summary>
	protected void HandleSlotButtonSignalRelease(Button button)
	{
		for (int i = 0; i < 6; ++i)
		{
			if (Preferences.IsBookmarkSlotUsed(i) && slotButtons[i] == button)
			{
				selectedSlotTickSprite.y = slotButtons[i].y;
				selectedSlotTickSprite.isVisible = true;
				this.selectedSlotIndex = i;
				
				loadButtonLabel.color = UIConstants.DIALOG_STYLE.textColor;
				loadButton.backgroundSprite.SetElementByName("option_button");
			}
		}
	}

	protected void HandleLoadButtonSignalRelease(Button button)
	{
		if (selectedSlotIndex != -1)
		{
			// The index is stored and committed first, then the bookmark is read back through
			// GetContinueBookmarkSlotIndex, so the loaded state comes from the committed continue
			// slot.
			Preferences.SetContinueBookmarkSlotIndex(selectedSlotIndex);
			Preferences.Commit();
			
			EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadBookmarkSlot(Preferences.GetContinueBookmarkSlotIndex());
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag("just_loaded");
			
			// Stops looping sounds and cancels pending delayed ones before the new page is shown.
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoops(true, 4f);
			EighthContinentBehaviour.INSTANCE.soundPlayer.CancelAllDelayed();
			
			// If the loaded bookmark lacks the "pda" flag, an existing pda is removed and cleared.
			// This has to run before the next check, so the body and mind update only reaches a
			// pda that is kept.
			if (!EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("pda")
			  && EighthContinentBehaviour.INSTANCE.pda != null) 
			{
				EighthContinentBehaviour.INSTANCE.pda.RemoveFromContainer();
				EighthContinentBehaviour.INSTANCE.pda = null;
			}
			
			if (EighthContinentBehaviour.INSTANCE.pda != null)
			{
				EighthContinentBehaviour.INSTANCE.pda.SetBody(
					EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints()
					, EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints()
				);
				EighthContinentBehaviour.INSTANCE.pda.SetMind(
					EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints()
					, EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints()
				);
			}
			
			// Goes to the page stored in the bookmark, then closes the dialog.
			EighthContinentBehaviour.INSTANCE.GoToPage(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId());
			EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
		}
	}
}

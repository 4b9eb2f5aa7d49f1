/*
 * Presents six bookmark save slots showing each saved name, chapter and time, and lets the player
 * pick one. On confirmation, it creates a new bookmark, saves it into that slot, marks it as the
 * continue slot and moves to the naming page. Selecting a slot moves a tick beside it, gives the
 * start button its enabled look, and warns if the slot already holds a bookmark. selectedSlotIndex
 * stays -1 until a slot is chosen, and the start handler relies on that value, not on the button's
 * look.
 */
using UnityEngine;

public class SelectBookmarkSaveSlotPagelet : FContainerPagelet
{
	protected Button[] slotButtons;
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	protected FSprite selectedSlotTickSprite;

	protected Button startButton;
	protected FLabel startButtonLabel;
	protected FLabel warningLabel;

	protected int selectedSlotIndex = -1;

	public SelectBookmarkSaveSlotPagelet()
		: base(UIConstants.STYLE) {
		
		// The continue slot is cleared so that nothing points at a slot until the start button
		// saves one.
		Preferences.SetContinueBookmarkSlotIndex(-1);
		this.CreateAndAddChildren();
	}

	public override float GetWidth() {
		return 320;
	}

	public override float GetHeight() {
		return 400;
	}
	
	protected void CreateAndAddChildren() {
		
		// Each row is 400/7.5 ≈ 53.3 points high, and a sixth of the 320-point width (≈ 53.3) is
		// reserved at each side for the number and the tick.
		float buttonHeight = 400f / 7.5f;
		float buttonWidth = GetWidth();
		
		float buttonWidthMargin = 0.16666666666666666666666666666667f * buttonWidth;
		
		slotButtons = new Button[6];
		for(int i = 0; i < 6; i++ ) {
			slotButtons[i] = new ChangeColorButton(
				"option_button",
				this._style.backgroundColor,
				this._style.backgroundPressedColor
			);
			// Uniform scale to the 320-point width.
			slotButtons[i].scale = buttonWidth / slotButtons[i].backgroundSprite.element.sourceSize.x;
			
			slotButtons[i].x = 0;
			// Row centres step down from the top edge: slot 0 sits at 200 - 26.7 ≈ 173.3 and slot
			// 5 at 200 - 293.3 ≈ -93.3.
			slotButtons[i].y = GetHeight() / 2 - buttonHeight * (i + 0.5f);
			
			slotButtons[i].SignalRelease += HandleSlotButtonSignalRelease;
			this.AddChild(slotButtons[i]);
		}
		
		bookmarkNumberLabels = new FLabel[6];
		bookmarkLabels = new FLabel[6];
		bookmarkTimestampLabels = new FLabel[6];

		for(int i = 0; i < 6; i++ ) {
			// Used slots show the name and chapter plus a timestamp in the current culture's full
			// date-time pattern. Empty slots get a placeholder and no timestamp label.
			if(Preferences.IsBookmarkSlotUsed(i)) {
				EighthContinentBookmark bookmark = Preferences.LoadBookmarkSlot(i);
				string chapterName = EighthContinentBookmark.GetChapterName(bookmark);
				bookmarkLabels[i] = new FLabel(this._style.fontNameBoldItalic, bookmark.name +  "  -  " + chapterName);
				bookmarkTimestampLabels[i] = new FLabel(this._style.fontNameBoldItalic, bookmark.timestamp.ToString("F"));
			}
			else {
				bookmarkLabels[i] = new FLabel(this._style.fontNameBoldItalic, "<Empty>");
				bookmarkTimestampLabels[i] = null;
			}
		}
		
		for(int i = 0; i < 6; i++ ) {
			bookmarkNumberLabels[i] = new FLabel(this._style.fontNameBoldItalic, (i + 1) + "." );
			bookmarkNumberLabels[i].color = this._style.textDisabledColor;
			// Number labels are centred in the left margin at -160 + 26.7 ≈ -133.3, on the row's
			// centre line.
			bookmarkNumberLabels[i].x = -GetWidth() / 2 + buttonWidthMargin * 0.5f;
			bookmarkNumberLabels[i].y = slotButtons[i].y;
			bookmarkNumberLabels[i].scale = 0.5f;
			AddChild(bookmarkNumberLabels[i]);
			
			// Text starts just right of the margin at about -101.7, top-anchored 8 above the row
			// centre.
			bookmarkLabels[i].x = -GetWidth() / 2 + 5 + buttonWidthMargin;
			bookmarkLabels[i].anchorX = 0f;
			bookmarkLabels[i].y = slotButtons[i].y + 8;
			bookmarkLabels[i].anchorY = 1f;

			bookmarkLabels[i].scale = 0.4f;
			bookmarkLabels[i].color = this._style.textColor;
			AddChild(bookmarkLabels[i]);
			if(bookmarkTimestampLabels[i] != null) {
				// With a timestamp, the name moves up a further 7 and the bottom-anchored
				// timestamp sits 18 below the centre, so both lines fit in the row.
				bookmarkLabels[i].y += 7;
				bookmarkTimestampLabels[i].x = -GetWidth() / 2 + 5 + buttonWidthMargin;
				bookmarkTimestampLabels[i].anchorX = 0f;
				bookmarkTimestampLabels[i].y = slotButtons[i].y - 18;
				bookmarkTimestampLabels[i].anchorY = 0f;
				bookmarkTimestampLabels[i].scale = 0.25f;
				bookmarkTimestampLabels[i].color = this._style.textColor;
				AddChild(bookmarkTimestampLabels[i]);
			}
		}
		
		selectedSlotTickSprite = new FSprite("tick");
		selectedSlotTickSprite.color = this._style.pressedColor;
		// The tick sits in the right margin at about 130.3 and stays hidden until a slot is
		// chosen. Its height is 80% of the margin, about 42.7.
		selectedSlotTickSprite.x = GetWidth() / 2 - buttonWidthMargin * 0.5f - 3;
		selectedSlotTickSprite.scale = buttonWidthMargin * 0.8f / selectedSlotTickSprite.element.sourceSize.y;
		selectedSlotTickSprite.isVisible = false;
		this.AddChild(selectedSlotTickSprite);
		
		// The start button begins with the disabled-looking element and a grey label, but it still
		// raises its release signal; the handler guards with selectedSlotIndex.
		startButton = new ChangeColorButton(
			"option_button_disabled",
			this._style.backgroundColor,
			this._style.backgroundPressedColor
		);
		startButton.SignalRelease += HandleStartButtonSignalRelease;
		startButton.y = -190;
		startButton.scale = GetWidth() / startButton.backgroundSprite.element.sourceSize.x;
		this.AddChild(startButton);
		
		startButtonLabel = new FLabel(this._style.fontNameBoldItalic, "Use selected slot...");
		startButtonLabel.y = -190;
		startButtonLabel.color = this._style.textDisabledColor;
		startButtonLabel.scale = 0.4f;
		AddChild(startButtonLabel);
	}

	protected void HandleSlotButtonSignalRelease(Button button) {
		// Identifies which of the six buttons was released by reference and records its index.
		for(int i = 0; i < 6; i++ ) {
			if(slotButtons[i] == button) {
				this.selectedSlotIndex = i;
				
				// Any previous warning is removed first, so at most one warning is shown.
				if(warningLabel != null) {
					warningLabel.RemoveFromContainer();
					warningLabel = null;
				}
				
				if(Preferences.IsBookmarkSlotUsed(this.selectedSlotIndex)) {
					warningLabel = new FLabel(this._style.fontNameBold, "WARNING: bookmark " + (selectedSlotIndex + 1) + " will be overwritten...");
					warningLabel.y = -150;
					warningLabel.scale = 0.3f;
					warningLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
					AddChild(warningLabel);
				}
				
				selectedSlotTickSprite.y = slotButtons[i].y;
				selectedSlotTickSprite.isVisible = true;
				startButtonLabel.color = this._style.textColor;
				// Swaps to the normal background so the start button looks enabled.
				startButton.backgroundSprite.SetElementByName("option_button");
			}
		}
	}

	protected virtual void HandleStartButtonSignalRelease(Button button) {
		// -1 means no slot has been chosen yet; the player is asked to pick one and nothing is
		// saved.
		if(selectedSlotIndex == -1) {
			EighthContinentBehaviour.INSTANCE.ShowToast("Please choose a bookmark\nsave slot before embarking\non your adventure!");
		}
		else {
			// The new bookmark becomes the current one, is written to the chosen slot, and is set
			// as the continue slot. A single commit then persists both before navigating to the
			// naming page.
			EighthContinentBehaviour.INSTANCE.currentBookmark = EighthContinentBehaviour.INSTANCE.CreateNewBookmark();
			Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, selectedSlotIndex);
			Preferences.SetContinueBookmarkSlotIndex(selectedSlotIndex);
			Preferences.Commit();
			
			EighthContinentBehaviour.INSTANCE.GoToPage("set_bookmark_name");
		}
	}
}

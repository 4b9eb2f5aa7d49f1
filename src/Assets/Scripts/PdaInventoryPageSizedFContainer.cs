/*
 * Shows the player's inventory as pages of up to 16 slot buttons in a 4x4 grid, with paging
 * arrows, a detail strip for the selected slot, and an action button. BuildSlotPageList turns the
 * bookmark's inventory, led by a cash slot, into page containers. SetPageIndex slides the old page
 * out and the new one in, and SetPagingControls rebuilds the page label and arrows to match. Slot
 * buttons call SetSelectedInventorySlot, which syncs every button's selection and rebuilds the
 * detail widgets. The action button either consumes an item or toggles an info browser;
 * pageTweening and showingInfo block paging while either is in progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PdaInventoryPageSizedFContainer : SizedFContainer {
  protected Pda parent;

  /// <summary>
  /// The bookmark supplies the inventory slots and the cash amount, and receives the body and mind
  /// point changes made by consumables.
  /// </summary>
  protected Bookmark bookmark;

  /// <summary>
  /// Holds the slot whose details are shown at the bottom of the page, or null when nothing is
  /// selected. It is compared by reference against each button's slot.
  /// </summary>
  protected InventorySlot selectedInventorySlot;
  
  protected FSprite headerSprite;

  protected FSprite footerSprite;

  protected FSprite titleIconSprite;

  protected FLabel titleLabel;

  protected Button backButton;

  protected FLabel pageLabel;

  protected Button leftArrowButton;

  protected Button rightArrowButton;

  // True while a slot page is animating into or out of view.
  protected bool pageTweening;

  // Slot pages are containers of inventory slot buttons. Each container in
  // this list is a page worth of inventory slots - typically, there would be
  // 16 buttons in a whole page: 4 columns x 4 rows. Most of these pages will
  // have 16 buttons, and only the last page will have less than 16 buttons
  // (so the width and height of that page will vary, but the the top-left
  // corner should always be the same).
  protected List<FContainer> slotPageList;

  // Index of displayed slot page within the slot page list.
  protected int slotPageIndex;

  // Index of the previously displayed slot page within the slot page list.
  // Only used during page tweening, when two pages are visible. Has a -1 value
  // at all other times.
  protected int previousSlotPageIndex;

  /// <summary>
  /// The detail widgets below are removed and recreated on every selection change, so only one set
  /// is in the container at a time.
  /// </summary>
  protected FSprite selectedSlotIconSprite;

  protected FLabel selectedSlotNameLabel;

  protected FLabel selectedSlotDescriptionLabel;

  protected Button selectedSlotUseButton;
  
  protected FLabel selectedSlotUseButtonLabel;

  // True if showing the information for one of the inventory items.
  protected bool showingInfo;

  /// <summary>
  /// A new browser is created each time info is shown, and it is removed from the container when
  /// the hide tween ends.
  /// </summary>
  protected PdaSinglePageBrowser infoBrowser;
  
  /// <summary>
  /// Set while the hide tween runs, so a second press cannot start another hide tween on the same
  /// browser.
  /// </summary>
  protected bool infoHideInProgress;
  
  public PdaInventoryPageSizedFContainer(Pda parent, Bookmark bookmark) {
    this.parent = parent;
    this.bookmark = bookmark;
    slotPageList = new List<FContainer>();
    // The index must be -1 before CreateAndAddChildren runs. Its call to SetPageIndex(0) reads -1
    // as "no page on screen" and places the first page at once instead of tweening it in.
    slotPageIndex = -1;

    CreateAndAddChildren();
  }

  public override float GetWidth() {
    return 320f;
  }
  
  public override float GetHeight() {
    return 440f;
  }

  /// <summary>
  /// Slot buttons call this with their slot, or with null to clear the selection. Passing the
  /// current slot again redraws the detail strip, which the use handler relies on after a count
  /// changes.
  /// </summary>
  public void SetSelectedInventorySlot(InventorySlot inventorySlot) {
    selectedInventorySlot = inventorySlot;

    for (int i=0; i<(slotPageList.Count); i++) {
      FContainer slotPage = slotPageList[i];
      for (int j=0; j<(slotPage.GetChildCount()); j++) {
        // BuildSlotPageList puts nothing but InventorySlotButtons on a slot page, so this cast
        // holds. Passing null deselects every button.
        InventorySlotButton inventorySlotButton =
            (InventorySlotButton) slotPage.GetChildAt(j);
        if (inventorySlotButton.inventorySlot == inventorySlot) {
          inventorySlotButton.isSelected = true;
        } else {
          inventorySlotButton.isSelected = false;
        }
      }
    }

    // Old detail widgets are removed before any new ones are added, so a null selection leaves the
    // strip empty.
    if (selectedSlotIconSprite != null) {
      selectedSlotIconSprite.RemoveFromContainer();
    }
    if (selectedSlotNameLabel != null) {
      selectedSlotNameLabel.RemoveFromContainer();
    }
    if (selectedSlotDescriptionLabel != null) {
      selectedSlotDescriptionLabel.RemoveFromContainer();
    }
    if (selectedSlotUseButton != null) {
      selectedSlotUseButton.RemoveFromContainer();
    }
    if (selectedSlotUseButtonLabel != null) {
      selectedSlotUseButtonLabel.RemoveFromContainer();
    }

    if (inventorySlot != null) {
      selectedSlotIconSprite = new FSprite(selectedInventorySlot.item.iconReference);
      selectedSlotIconSprite.x = -128f;
      selectedSlotIconSprite.y = -192f;
      float scaleX = 50f / selectedSlotIconSprite.element.sourceSize.x;
      float scaleY = 50f / selectedSlotIconSprite.element.sourceSize.y;
      selectedSlotIconSprite.scale = Mathf.Min(scaleX, scaleY);
      AddChild(selectedSlotIconSprite);

      // A count above 1 is appended to the name, so three of an item shows "Name (3)". A count of
      // 1 or 0 shows the bare name.
      if (inventorySlot.itemCount > 1) {
        selectedSlotNameLabel = new FLabel(
            UIConstants.PDA_STYLE.fontNameBold,
            selectedInventorySlot.item.name + " (" + inventorySlot.itemCount + ")");
      } else {
        selectedSlotNameLabel = new FLabel(
            UIConstants.PDA_STYLE.fontNameBold,
            selectedInventorySlot.item.name);
      }
      selectedSlotNameLabel.anchorX = 0f;
      selectedSlotNameLabel.x = -96f;
      selectedSlotNameLabel.y = -175f;
      selectedSlotNameLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
      AddChild(selectedSlotNameLabel);

      selectedSlotDescriptionLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        selectedInventorySlot.item.description);
      selectedSlotDescriptionLabel.anchorX = 0f;
      selectedSlotDescriptionLabel.x = -95f;
      selectedSlotDescriptionLabel.y = -195f;
      selectedSlotDescriptionLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
      AddChild(selectedSlotDescriptionLabel);

      // Consumables get a "Use" button, and items with info content get "Show Info". An item with
      // neither gets no action button. Both variants share one handler, which checks the item type
      // again.
      if (inventorySlot.item.isConsumable) {
        selectedSlotUseButton = new ChangeElementButton("pda_quarter_button",
            "pda_quarter_button_pressed");
        selectedSlotUseButton.x = 128f;
        selectedSlotUseButton.y = -192f;
        selectedSlotUseButton.scale = 0.8f;
        selectedSlotUseButton.SignalRelease += HandleSelectedSlotUseButtonSignalRelease;
        AddChild(selectedSlotUseButton);

        selectedSlotUseButtonLabel = new FLabel(
            UIConstants.PDA_STYLE.fontNameBold,
            "Use");
        selectedSlotUseButtonLabel.x = selectedSlotUseButton.x;
        selectedSlotUseButtonLabel.y = selectedSlotUseButton.y;
        selectedSlotUseButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
        AddChild(selectedSlotUseButtonLabel);        
      } else if (inventorySlot.item.infoContentReference != null) {
        selectedSlotUseButton = new ChangeElementButton("pda_quarter_button",
            "pda_quarter_button_pressed");
        selectedSlotUseButton.x = 128f;
        selectedSlotUseButton.y = -192f;
        selectedSlotUseButton.scale = 0.8f;
        selectedSlotUseButton.SignalRelease += HandleSelectedSlotUseButtonSignalRelease;
        AddChild(selectedSlotUseButton);

        selectedSlotUseButtonLabel = new FLabel(
            UIConstants.PDA_STYLE.fontNameBold,
            "Show\nInfo");
        selectedSlotUseButtonLabel.x = selectedSlotUseButton.x;
        selectedSlotUseButtonLabel.y = selectedSlotUseButton.y;
        selectedSlotUseButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
        AddChild(selectedSlotUseButtonLabel);        
      }
    }
  }

  /// <summary>
  /// Switches the visible slot page. If a page is already shown, it slides out and the new page
  /// slides in from the opposite side over 0.25 seconds; otherwise the new page is placed directly.
  /// </summary>
  public void SetPageIndex(int newSlotPageIndex) {
    bool moveLeft = false;
    // Going to a lower index moves content to the right. From page 2 to page 1, for example, the
    // old page leaves towards x 160 and the new page enters from x -160.
    if (newSlotPageIndex < slotPageIndex) {
      moveLeft = true;
    }

    bool hadPreviousPage = (slotPageIndex != -1);

    if (hadPreviousPage) {
      // Handle sliding away of page already in view.
      FContainer slotPage = slotPageList[slotPageIndex];
      previousSlotPageIndex = slotPageIndex;
      pageTweening = true;
      GoTweenConfig config = new GoTweenConfig();
      config.setDelay(0f);
      if (moveLeft) {
        config.floatProp("x", 160f);
      } else {
        config.floatProp("x", -160f);
      }
      // The outgoing page squashes horizontally and fades while it moves; DisappearPageComplete
      // removes it once it is hidden.
      config.floatProp("scaleX", 0f);
      config.floatProp("alpha", 0f);
      config.onComplete(DisappearPageComplete);
      config.setEaseType(GoEaseType.Linear);
      Go.to(slotPage, 0.25f, config);
    }

    slotPageIndex = newSlotPageIndex;
    FContainer newPage = slotPageList[newSlotPageIndex];
    // Alpha is reset here because a page that slid out earlier was faded to 0, and pages are
    // reused from the list rather than rebuilt.
    newPage.alpha = 1f;
    
    if (hadPreviousPage) {
      if (moveLeft) {
        newPage.x = -160f;
      } else {
        newPage.x = 160f;
      }
      newPage.scaleX = 0f;

      GoTweenConfig config = new GoTweenConfig();
      config.setDelay(0f);
      config.floatProp("x", 0f);
      config.floatProp("scaleX", 1f);
      config.setEaseType(GoEaseType.Linear);
      Go.to(newPage, 0.25f, config);
    } else {
      newPage.x = 0f;
      newPage.scaleX = 1f;
    }
    AddChild(newPage);

    // The paging controls are rebuilt after slotPageIndex is updated, so they describe the new
    // page.
    SetPagingControls();
  }

  protected void CreateAndAddChildren() {
    headerSprite = new FSprite("pda_header");
    headerSprite.x = 0f;
    headerSprite.y = 190f;
    AddChild(headerSprite);

    footerSprite = new FSprite("pda_footer");
    footerSprite.x = 0f;
    footerSprite.y = -190f;
    AddChild(footerSprite);

    titleLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Inventory");
    titleLabel.anchorX = 0f;
    titleLabel.anchorY = 0f;
    titleLabel.x = -70f;
    titleLabel.y = 182f;
    titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(titleLabel);

    titleIconSprite = new FSprite("pda_inventory_icon");
    titleIconSprite.x = -90f;
    titleIconSprite.y = 200f;
    titleIconSprite.scale = 30f / titleIconSprite.element.sourceSize.y;
    AddChild(titleIconSprite);

    backButton = new ChangeColorButton("arrow_back",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    backButton.x = 90f;
    backButton.y = 200f;
    backButton.scale = 40f / backButton.backgroundSprite.element.sourceSize.y;
    backButton.SignalRelease += HandleBackButtonSignalRelease;
    AddChild(backButton);

    // The slot pages must exist before SetPageIndex(0) reads from slotPageList.
    BuildSlotPageList();

    SetPageIndex(0);
  }

  /// <summary>
  /// Rebuilds slotPageList from the bookmark's inventory, first removing any old pages. The cash
  /// slot takes the first cell of page one, ahead of the inventory slots. If the bookmark returns
  /// no list, a single empty page keeps index 0 valid.
  /// </summary>
  protected void BuildSlotPageList() {
    for (int i=0; i<(slotPageList.Count); i++) {
      slotPageList[i].RemoveFromContainer();
    }
    slotPageList.Clear();

    List<InventorySlot> inventorySlotList = bookmark.GetInventory().GetInventorySlotList();
    if (inventorySlotList != null) {
      FContainer slotPage = new FContainer();
      int posColumnIndex = 0;
      int posRowIndex = 0;
      int slotCount = 0;

      // Cash is always displayed in the inventory, first.
      InventorySlot cashInventorySlot = new InventorySlot();
      cashInventorySlot.item = EighthContinentInventoryItemFactory.GetInstance(
          EighthContinentInventoryItemFactory.ITEM_ID_HACK_METAL);
      cashInventorySlot.itemCount = bookmark.GetCash();
      InventorySlotButton cashSlotButton = new InventorySlotButton(this,
          cashInventorySlot, true);
      // Cells are 80 units apart, starting from the top-left: columns at x -120, -40, 40 and 120,
      // and rows at y 120, 40, -40 and -120.
      cashSlotButton.x = -120f + 80f * posColumnIndex;
      cashSlotButton.y = 120 - 80f * posRowIndex;
      // Each button is scaled so its background is 80 units wide and fills its cell.
      cashSlotButton.scale = 80f / cashSlotButton.backgroundSprite.element.sourceSize.x;
      slotPage.AddChild(cashSlotButton);
      slotCount += 1;
      posColumnIndex += 1;

      for (int i=0; i<(inventorySlotList.Count); i++) {
        InventorySlotButton inventorySlotButton = new InventorySlotButton(this,
            inventorySlotList[i]);
        inventorySlotButton.x = -120f + 80f * posColumnIndex;
        inventorySlotButton.y = 120 - 80f * posRowIndex;
        inventorySlotButton.scale = 80f / inventorySlotButton.backgroundSprite.element.sourceSize.x;
        slotPage.AddChild(inventorySlotButton);
  
        slotCount += 1;
        // A full page of 16 is stored and a new page started. For example, 20 inventory slots plus
        // cash make 21 cells, so page one holds cash and 15 slots and page two holds 5.
        if (slotCount == 16) {
          posColumnIndex = 0;
          posRowIndex = 0;
          slotCount = 0;
          slotPageList.Add(slotPage);
          slotPage = new FContainer();
        } else {
          posColumnIndex += 1;
          // There are four columns per row, so after column index 3 the next cell wraps to the
          // start of the next row.
          if (posColumnIndex == 4) {
            posColumnIndex = 0;
            posRowIndex += 1;
          }
        }
      }
      
      // Only a partly filled page is still pending at this point. If the last slot filled a page
      // exactly, that page is already stored and no empty page is added. An empty list stores the
      // page holding only the cash button.
      if (slotCount > 0) {
        slotPageList.Add(slotPage);
      }
    } else {
      // Without a list there is no cash button either, only one empty page.
      slotPageList.Add(new FContainer());
    }
  }

  /// <summary>
  /// Rebuilds the "Page n / total" label and the arrows for the current index. With index 1 of 3
  /// pages, it shows "Page 2 / 3" and both arrows; a single page shows no arrows.
  /// </summary>
  protected void SetPagingControls() {
    if (pageLabel != null) {
      pageLabel.RemoveFromContainer();
    }
    if (leftArrowButton != null) {
      leftArrowButton.RemoveFromContainer();
    }
    if (rightArrowButton != null) {
      rightArrowButton.RemoveFromContainer();
    }

    pageLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Page " + (slotPageIndex + 1) + " / " + slotPageList.Count);
    pageLabel.x = 0f;
    pageLabel.y = 170f;
    pageLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
    AddChild(pageLabel);

    if (slotPageList.Count > 1) {
      if (slotPageIndex > 0) {
        leftArrowButton = new ChangeColorButton("arrow_left",
            UIConstants.PDA_STYLE.color,
            UIConstants.PDA_STYLE.pressedColor);
        leftArrowButton.x = -140f;
        leftArrowButton.y = 180f;
        leftArrowButton.scale = 40f / leftArrowButton.backgroundSprite.element.sourceSize.y;
        leftArrowButton.SignalRelease += HandleLeftArrowSignalRelease;
        AddChild(leftArrowButton);
      }
      if (slotPageIndex < slotPageList.Count - 1) {
        rightArrowButton = new ChangeColorButton("arrow_right",
            UIConstants.PDA_STYLE.color,
            UIConstants.PDA_STYLE.pressedColor);
        rightArrowButton.x = 140f;
        rightArrowButton.y = 180f;
        rightArrowButton.scale = 40f / rightArrowButton.backgroundSprite.element.sourceSize.y;
        rightArrowButton.SignalRelease += HandleRightArrowSignalRelease;
        AddChild(rightArrowButton);
      }
    }
  }
  
  protected void HandleBackButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.HOME);
  }

  protected void HandleRightArrowSignalRelease(Button button) {
    // Paging is ignored while a page is still sliding or while item info covers the page.
    if (pageTweening || showingInfo) {
      return;
    }
    
    if (slotPageIndex < slotPageList.Count - 1) {
      // The selection is cleared before leaving, so the detail strip never describes a slot that
      // is no longer on screen.
      SetSelectedInventorySlot(null);
      SetPageIndex(slotPageIndex + 1);
    }
  }

  protected void HandleLeftArrowSignalRelease(Button button) {
    if (pageTweening || showingInfo) {
      return;
    }
    
    if (slotPageIndex > 0) {
      SetSelectedInventorySlot(null);
      SetPageIndex(slotPageIndex - 1);
    }
  }

  protected void DisappearPageComplete(AbstractGoTween tween) {
    // Only SetPageIndex changes previousSlotPageIndex, so it still names the page that slid out.
    // That page keeps its faded, squashed state until SetPageIndex shows it again. Clearing
    // pageTweening re-enables the arrows.
    FContainer slotPage = slotPageList[previousSlotPageIndex];
    slotPage.RemoveFromContainer();   
    pageTweening = false; 
  }

  protected void HandleSelectedSlotUseButtonSignalRelease(Button button) {
    // While info is showing, the same button works as "Hide Info".
    if (showingInfo) {
      HideItemInfo();
      return;
    }
    
    if (selectedInventorySlot.item.isConsumable) {
      // The count is captured before RemoveItem, because it decides below whether the slot has
      // been used up.
      int previousCount = selectedInventorySlot.itemCount;
      
      bool refreshNeeded = false;
      if (selectedInventorySlot.item.bodyPointEffect != 0) {
        bookmark.AlterCurrentBodyPoints(selectedInventorySlot.item.bodyPointEffect);
        refreshNeeded = true;
      }

      if (selectedInventorySlot.item.mindPointEffect != 0) {
        bookmark.AlterCurrentMindPoints(selectedInventorySlot.item.mindPointEffect);
        refreshNeeded = true;
      }
      
      // The layout is refreshed only when a body or mind point total was actually changed.
      if (refreshNeeded) {
        EighthContinentBehaviour.INSTANCE.UpdateLayout();
      }

      bookmark.GetInventory().RemoveItem(selectedInventorySlot.item.id);
      if (previousCount == 1) {
        // Last item in slot was consumed, so rebuild the inventory and switch
        // to the list of available items.
        SetSelectedInventorySlot(null);
        // Resetting the index lets SetPageIndex(0) place page one at once, with no tween for the
        // page that BuildSlotPageList has just removed.
        slotPageIndex = -1;
        BuildSlotPageList();
        SetPageIndex(0);
      } else {
        // Only one of several items in the slot was consumed, so refresh the
        // count shown on the slot's button and keep it selected.
        selectedInventorySlot.itemCount = previousCount - 1;
        FContainer slotPage = slotPageList[slotPageIndex];
        for (int i=0; i<(slotPage.GetChildCount()); i++) {
          InventorySlotButton inventorySlotButton =
              (InventorySlotButton) slotPage.GetChildAt(i);
          if (inventorySlotButton.inventorySlot == selectedInventorySlot) {
            inventorySlotButton.inventorySlot = selectedInventorySlot;
          }
        }
        SetSelectedInventorySlot(selectedInventorySlot);
      }
    } else if (selectedInventorySlot.item.infoContentReference != null) {
      ShowItemInfo();
    }
  }

  /// <summary>
  /// Opens the item's info in a browser that grows upward. It starts at y -160 with height scale 0
  /// and alpha 0, and tweens to full size at y 0 over 0.25 seconds.
  /// </summary>
  protected void ShowItemInfo() {
    showingInfo = true;

    infoBrowser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
    infoBrowser.x = 0f;
    infoBrowser.y = -160f;
    infoBrowser.scaleY = 0f;
    infoBrowser.alpha = 0f;
    infoBrowser.SetSize(320f, 320f, 0.05f, 0.1f, 0.05f, 0.2f);
    AddChild(infoBrowser);

    // The item's infoContentReference is loaded as a TextAsset through Unity's Resources, then
    // parsed into a browser document using the PDA font.
    TextAsset textAsset =
        (TextAsset) Resources.Load(selectedInventorySlot.item.infoContentReference);
    BrowserDocument browserDocument = Parser.ParseElements(
        textAsset.text, UIConstants.PDA_STYLE.defaultBrowserFontBasename);
    browserDocument.rightBackground = "pda_dialog_background";
    infoBrowser.SetContent(browserDocument, false);
    infoBrowser.UpdateLayout();
    
    // The label switches so the action button now closes the browser.
    selectedSlotUseButtonLabel.UpdateText("Hide\nInfo");
    GoTweenConfig config = new GoTweenConfig();
    config.floatProp("scaleY", 1f);
    config.floatProp("y", 0f);
    config.floatProp("alpha", 1f);
    Go.to(infoBrowser, 0.25f, config);
  }

  /// <summary>
  /// Plays the opening tween in reverse. The flag ignores repeat presses until
  /// HideItemInfoTweenComplete runs.
  /// </summary>
  protected void HideItemInfo() {
    if (!infoHideInProgress) {
      infoHideInProgress = true;
      GoTweenConfig config = new GoTweenConfig();
      config.floatProp("scaleY", 0f);
      config.floatProp("y", -160f);
      config.floatProp("alpha", 0f);
      config.onComplete(HideItemInfoTweenComplete);
      Go.to(infoBrowser, 0.25f, config);
    }
  }

  /// <summary>
  /// The flags are cleared only after the browser is gone, so paging stays blocked for the whole
  /// closing tween.
  /// </summary>
  protected void HideItemInfoTweenComplete(AbstractGoTween tween) {
    if (infoBrowser != null) {
      infoBrowser.RemoveFromContainer();
    }
    showingInfo = false;
    infoHideInProgress = false;
    selectedSlotUseButtonLabel.UpdateText("Show\nInfo");
  }
}

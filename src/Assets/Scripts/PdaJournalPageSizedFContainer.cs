using UnityEngine;
using System;

// Page for displaying a specific Journal Entry and allowing the player to decrypt entries.
//
// Layout Specs:
//   PDA size: 320 x 440
//   label font: PDA_STYLE.fontNameBold, PDA_STYLE.defaultLabelScale
public class PdaJournalPageSizedFContainer : SizedFContainer {
  // reference to the parent PDA
  protected Pda parent;

  // The bookmark with the Journal Entries to display.
  protected EighthContinentBookmark _bookmark;

  // The current entry index being displayed.
  protected int _currentEntryIndex;

  // The parts of the page
  protected FSprite headerSprite;
  protected FSprite footerSprite;
  protected FSprite titleIconSprite;
  protected FLabel titleLabel;
  protected Button backButton;
  protected FLabel entryLabel;
  protected Button leftArrowButton;
  protected Button rightArrowButton;

  // is there an entry page tween in progress?
  protected bool entryTweening;

  // the current entry page
  protected FContainer currentEntryPage;

  // The browser for the current entry.
  protected PdaSinglePageBrowser currentEntryBrowser;

  // the old entry page after we leave it (for tweening)
  protected FContainer oldEntryPage;

  protected FLabel encryptionPercentLabel;
  protected FLabel chargesLabel;

  // the help button and help browser controls
  protected Button helpButton;
  protected FLabel helpButtonLabel;
  protected PdaSinglePageBrowser helpBrowser;
  protected bool showingHelp;
  protected bool helpHideInProgress;

  // the decrypt button controls
  protected Button decryptButton;
  protected FLabel decryptButtonLabel;
  protected FSprite decryptButtonArrowSprite;

  // the popup dialog controls
  protected bool showingPopupDialog;
  protected FContainer popupDialogContainer;
  protected bool popupDialogHideInProgress;

  // the decryption module controls
  protected bool showingDecryptionModule;
  protected PdaDecryptionModule decryptionModule;
  protected bool decryptionModuleHideInProgress;

  /**
   * Constructor
   *
   * @param parent - the parent PDA
   */
  public PdaJournalPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark) {
    this.parent = parent;
    _bookmark = bookmark;
    // Starting at -1 tells the first SetEntryIndex call that no page is showing yet, so entry 0 is
    // placed directly without a slide tween.
    _currentEntryIndex = -1;

    CreateAndAddChildren();
  }

  // the page is sized to the PDA (320 x 440)
  public override float GetWidth() {
    return 320.0f;
  }
  
  public override float GetHeight() {
    return 440.0f;
  }

  /**
   * Getter for bookmark.
   */
  public EighthContinentBookmark bookmark {
    get { return _bookmark; }
  }

  /**
   * Getter for currentEntryIndex
   */
  public int currentEntryIndex {
    get { return _currentEntryIndex; }
  }

  // called by the module after a decryption attempt to update the page to reflect the state of the data
  public void UpdateAfterDecryptionAttempt() {
    // update the current browser...
    if (currentEntryBrowser != null) {
      currentEntryBrowser.SetContent(_bookmark.journalEntryList[_currentEntryIndex].EvaluateContentByApplyingRules(), false);
      currentEntryBrowser.UpdateLayout();
    }

    // decrement the charges
    _bookmark.decryptionCharges--;

    // if the secrets are revealed or we're out of charges hide the decryption module...
    if (_bookmark.decryptionCharges == 0 ||
        _bookmark.journalEntryList[_currentEntryIndex].isDecrypted) {
      HideDecryptionModule();
    }

    // if playing from a continue slot, save the bookmark so the used charge is kept...
    if (Preferences.GetContinueBookmarkSlotIndex() != -1)
    {
        Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
        Preferences.Commit();
    }

    // update the relevant labels (may have changed)
    SetupEncryptionDetails();
    SetupChargeDetails();
  }

  /**
   * Sets up the page to a specific entry index
   *
   * @param newEntryIndex - the new entry index to set the page to
   */
  public void SetEntryIndex(int newEntryIndex) {
    // hide any help or charge stuff that may be showing...
    if (showingDecryptionModule) {
      HideDecryptionModule();
    }
    if (showingHelp) {
      HideHelp();
    }
    if (showingPopupDialog) {
      HidePopupDialog();
    }

    // if we are going to the left, or the entry index is less than currentEntryIndex...
    bool isLeft = false;
    // Going left, the old page slides toward +160 and the new page enters from -160. Going right
    // it is the reverse, so the two pages move the same way.
    if (newEntryIndex < _currentEntryIndex) {
      isLeft = true;
    }

    // if there is an entry already showing, disappear it
    bool entryIndexChanged = (_currentEntryIndex != -1);
    if (entryIndexChanged) {
      // get the old page
      entryTweening = true;
      oldEntryPage = currentEntryPage;

      // tween
      GoTweenConfig tweenConfig = new GoTweenConfig();

      if (isLeft) {
        // 160 is half the 320 page width. Combined with scaleX 0 and alpha 0, the old page folds
        // away at one edge over 0.25 seconds.
        tweenConfig.floatProp("x", 160.0f);
      } else {
        tweenConfig.floatProp("x", -160.0f);
      }
      tweenConfig.floatProp("scaleX", 0.0f);
      tweenConfig.floatProp("alpha", 0.0f);
      tweenConfig.onComplete(DisappearPageComplete);
      tweenConfig.setEaseType(GoEaseType.Linear);

      Go.to(oldEntryPage, 0.25f, tweenConfig);
    }

    _currentEntryIndex = newEntryIndex;

    // add the new page
    currentEntryPage = new FContainer();
    currentEntryBrowser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
    // 440 - 120 = 320 high, which leaves 120 units for the header and footer bands.
    currentEntryBrowser.SetSize(320.0f, 440.0f - 120.0f, 0.05f, 0.05f, 0.05f, 0.2f);
    currentEntryBrowser.SetContent(_bookmark.journalEntryList[_currentEntryIndex].EvaluateContentByApplyingRules(), false);
    currentEntryBrowser.UpdateLayout();
    currentEntryPage.AddChild(currentEntryBrowser);

    // if we need to - tween the new page
    if (entryIndexChanged) {
      if (isLeft) {
        currentEntryPage.x = -160.0f;
      } else {
        currentEntryPage.x = 160.0f;
      }
      currentEntryPage.scaleX = 0.0f;

      GoTweenConfig tweenConfig = new GoTweenConfig();
      tweenConfig.floatProp("x", 0f);
      tweenConfig.floatProp("scaleX", 1.0f);
      tweenConfig.setEaseType(GoEaseType.Linear);

      Go.to(currentEntryPage, 0.25f, tweenConfig);
    }
    // else manually position the new page
    else {
      currentEntryPage.x = 0f;
      currentEntryPage.scaleX = 1.0f;
    }

    // The page is added before SetPagingControls and the Setup methods recreate the labels and
    // buttons. Those controls therefore come after the page in the child order.
    AddChild(currentEntryPage);

    // now redo the decoration stuffs...
    SetPagingControls();
    SetupEncryptionDetails();
    SetupChargeDetails();
  }

  /**
   * Creates all of the public page children that do not depend on the current list index
   *   and adds them to the view.
   */
  protected void CreateAndAddChildren() {
    headerSprite = new FSprite("pda_header");
    headerSprite.x = 0.0f;
    headerSprite.y = 190.0f;
    AddChild(headerSprite);

    footerSprite = new FSprite("pda_footer");
    footerSprite.x = 0.0f;
    footerSprite.y = -190.0f;
    AddChild(footerSprite);

    titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Journal 1");
    titleLabel.anchorX = 0.0f;
    titleLabel.anchorY = 0.0f;
    titleLabel.x = -70.0f;
    titleLabel.y = 182.0f;
    titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(titleLabel);

    titleIconSprite = new FSprite("pda_journal_icon");
    titleIconSprite.x = -90.0f;
    titleIconSprite.y = 200.0f;
    // The icon is scaled to a height of 30 units (50 - 20) whatever its source size. For example,
    // a 60 pixel tall source gives a scale of 0.5.
    titleIconSprite.scale = (50.0f - 20.0f) / titleIconSprite.element.sourceSize.y;
    AddChild(titleIconSprite);

    backButton = new ChangeColorButton("arrow_back",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    backButton.x = 90.0f;
    backButton.y = 200.0f;
    // The button is scaled to a height of 40 units (50 - 10). The arrow buttons below use the same
    // rule.
    backButton.scale = (50.0f - 10.0f) / backButton.backgroundSprite.element.sourceSize.y;
    backButton.SignalRelease += HandleBackButtonSignalRelease;
    AddChild(backButton);

    // set up the start entry index (will also call setup children)
    SetEntryIndex(0);
  }

  /// <summary>
  /// Rebuilds the entry counter and arrows for the current index, removing any previous ones first
  /// so repeated calls do not stack controls.
  /// </summary>
  protected void SetPagingControls() {
    // destroy the old controls if needed...
    if (entryLabel != null) {
      entryLabel.RemoveFromContainer();
    }
    if (leftArrowButton != null) {
      leftArrowButton.RemoveFromContainer();
    }
    if (rightArrowButton != null) {
      rightArrowButton.RemoveFromContainer();
    }

    // The shown number is 1-based: index 0 of a 3 entry list reads "Entry 1 / 3".
    entryLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Entry " + (_currentEntryIndex + 1) + " / " +  _bookmark.journalEntryList.Count);
    entryLabel.x = 0.0f;
    entryLabel.y = 170.0f;
    entryLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
    AddChild(entryLabel);

    // if there are multiple entries, set up the paging controls...
    if (_bookmark.journalEntryList.Count > 1) {
      if (_currentEntryIndex > 0) {
        leftArrowButton = new ChangeColorButton("arrow_left",
            UIConstants.PDA_STYLE.color,
            UIConstants.PDA_STYLE.pressedColor);
        leftArrowButton.x = -140.0f;
        leftArrowButton.y = 180.0f;
        leftArrowButton.scale = (50.0f - 10.0f) / leftArrowButton.backgroundSprite.element.sourceSize.y;
        leftArrowButton.SignalRelease += HandleLeftArrowSignalRelease;
        AddChild(leftArrowButton);
      }

      if (_currentEntryIndex < _bookmark.journalEntryList.Count - 1) {
        rightArrowButton = new ChangeColorButton("arrow_right",
            UIConstants.PDA_STYLE.color,
            UIConstants.PDA_STYLE.pressedColor);
        rightArrowButton.x = 140.0f;
        rightArrowButton.y = 180.0f;
        rightArrowButton.scale = (50.0f - 10.0f) / rightArrowButton.backgroundSprite.element.sourceSize.y;
        rightArrowButton.SignalRelease += HandleRightArrowSignalRelease;
        AddChild(rightArrowButton);
      }
    }
  }

  /// <summary>
  /// Rebuilds the encryption label, help button and decrypt button for the current entry. It is
  /// rerun after every index change and decryption attempt.
  /// </summary>
  protected void SetupEncryptionDetails() {
    if (encryptionPercentLabel != null) {
      encryptionPercentLabel.RemoveFromContainer();
    }

    // A decrypted entry always reads 0.0% and keeps the default color; its encryptionPercentage is
    // not consulted.
    if (_bookmark.journalEntryList[_currentEntryIndex].isDecrypted) {
      encryptionPercentLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Encrypted: 0.0%");
    }
    else {
      encryptionPercentLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Encrypted: " + _bookmark.journalEntryList[_currentEntryIndex].encryptionPercentage.ToString("0.0") + "%");
      encryptionPercentLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
    }
    encryptionPercentLabel.anchorX = 0.0f;
    encryptionPercentLabel.x = -100.0f;
    encryptionPercentLabel.y = -180.0f;
    encryptionPercentLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
    AddChild(encryptionPercentLabel);

    // whatever the current encryption state is - set up the controls
    if (helpButton != null) {
      helpButton.RemoveFromContainer();
    }
    helpButton = new ChangeElementButton("pda_quarter_button", "pda_quarter_button_pressed");
    // -160 + 32 = -128, which places the help button 32 units in from the left edge.
    helpButton.x = -320.0f / 2.0f + 32.0f;
    helpButton.y = -192.0f;
    helpButton.scale = 0.8f;
    helpButton.SignalRelease += HandleHelpButtonSignalRelease;
    AddChild(helpButton);

    if (helpButtonLabel != null) {
      helpButtonLabel.RemoveFromContainer();
    }
    helpButtonLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Show\nHelp");
    helpButtonLabel.x = helpButton.x;
    helpButtonLabel.y = helpButton.y;
    helpButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(helpButtonLabel);

    // only show the decrypt button is something is left to decrypt...
    if (decryptButton != null) {
      decryptButton.RemoveFromContainer();
    }
    if (decryptButtonLabel != null) {
      decryptButtonLabel.RemoveFromContainer();
    }
    if (decryptButtonArrowSprite != null) {
      decryptButtonArrowSprite.RemoveFromContainer();
    }
    // The decrypt button, its label and arrow are created only for entries still encrypted. For a
    // decrypted entry the old ones are removed and not replaced.
    if (!_bookmark.journalEntryList[_currentEntryIndex].isDecrypted) {
      decryptButton = new ChangeElementButton("pda_half_button", "pda_half_button_pressed");
      decryptButton.x = 103.0f;
      decryptButton.y = -192.0f;
      decryptButton.scale = 0.8f;
      decryptButton.SignalRelease += HandleDecryptButtonSignalRelease;
      AddChild(decryptButton);

      decryptButtonLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Open\nDecrypter");
      decryptButtonLabel.x = decryptButton.x;
      decryptButtonLabel.y = decryptButton.y;
      decryptButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
      AddChild(decryptButtonLabel);

      decryptButtonArrowSprite = new FSprite("arrow_up");
      decryptButtonArrowSprite.color = UIConstants.PDA_STYLE.color;
      // The arrow sits 40 units right of and 16 units above the decrypt button's centre.
      decryptButtonArrowSprite.x = decryptButton.x + 40.0f;
      decryptButtonArrowSprite.y = decryptButton.y + 16.0f;
      decryptButtonArrowSprite.scale = 0.2f;
      AddChild(decryptButtonArrowSprite);
    }
  }

  protected void SetupChargeDetails() {
    if (chargesLabel != null) {
      chargesLabel.RemoveFromContainer();
    }

    chargesLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Decryption Charges: " + _bookmark.decryptionCharges);
    chargesLabel.anchorX = 0.0f;
    chargesLabel.x = -100.0f;
    chargesLabel.y = -205.0f;
    chargesLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
    // The warning color marks that the next decrypt press opens the battery popup instead of the
    // module.
    if (_bookmark.decryptionCharges == 0) {
      chargesLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
    }
    AddChild(chargesLabel);
  }

  /**
   * Signal called when the back button is released.
   *
   * @param button - the button that was released
   */
  protected void HandleBackButtonSignalRelease(Button button) {
    parent.ShowPage(PdaPageId.JOURNAL_CONTENTS);
  }

  /**
   * Signal called when the right arrow is released
   *
   * @param button - the button that was released
   */
  protected void HandleRightArrowSignalRelease(Button button) {
    // if an entry tween is already in progress, ignore this...
    if (entryTweening) {
      return;
    }

    if (_currentEntryIndex < _bookmark.journalEntryList.Count - 1) {
      SetEntryIndex(_currentEntryIndex + 1);
    }
  }

  /**
   * Signal called when the left arrow is released
   *
   * @param button - the button that was released
   */
  protected void HandleLeftArrowSignalRelease(Button button) {
    // if an entry tween is already in progress, ignore this...
    if (entryTweening) {
      return;
    }

    if (_currentEntryIndex > 0) {
      SetEntryIndex(_currentEntryIndex - 1);
    }
  }

  /**
   * Signal called when the help button is released.
   *
   * @param button - the button that was released
   */
  protected void HandleHelpButtonSignalRelease(Button button) {
    if (showingHelp) {
      HideHelp();
    }
    else {
      ShowHelp();
    }
  }

  /**
   * Shows the help container.
   */
  protected void ShowHelp() {
    // get rid of the decryption module if showing...
    if (showingDecryptionModule) {
      HideDecryptionModule();
    }
    if (showingPopupDialog) {
      HidePopupDialog();
    }

    showingHelp = true;
    helpBrowser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
    helpBrowser.y = -160.0f;
    helpBrowser.scaleY = 0.0f;
    helpBrowser.alpha = 0.0f;
    helpBrowser.SetSize(320.0f, 320.0f, 0.05f, 0.1f, 0.05f, 0.2f);
    AddChild(helpBrowser);
    // The help text is read from the Resources asset "journal/help" each time help is opened.
    helpBrowser.SetContent(((TextAsset)Resources.Load("journal/help")).text, false);
    helpBrowser.UpdateLayout();

    helpButtonLabel.UpdateText("Hide\nHelp");

    GoTweenConfig tweenConfig = new GoTweenConfig();
    tweenConfig.floatProp("scaleY", 1.0f);
    tweenConfig.floatProp("y", 0f);
    tweenConfig.floatProp("alpha", 1f);

    Go.to(helpBrowser, 0.25f, tweenConfig);
  }

  /**
   * Hides the help container.
   */
  protected void HideHelp() {
    // The flag ignores repeat hide calls while the fold-out tween runs. showingHelp stays true
    // until HideHelpTweenComplete, so a second toggle in that window only calls HideHelp again,
    // which does nothing.
    if (!helpHideInProgress) {
      helpHideInProgress = true;
      GoTweenConfig tweenConfig = new GoTweenConfig();
      tweenConfig.floatProp("scaleY", 0.0f);
      tweenConfig.floatProp("y", -160.0f);
      tweenConfig.floatProp("alpha", 0f);
      tweenConfig.onComplete(HideHelpTweenComplete);

      Go.to(helpBrowser, 0.25f, tweenConfig);
    }
  }

  protected void HideHelpTweenComplete(AbstractGoTween tween) {
    if (helpBrowser != null) {
      helpBrowser.RemoveFromContainer();
    }
    showingHelp = false;
    helpHideInProgress = false;

    helpButtonLabel.UpdateText("Show\nHelp");
  }

  /// <summary>
  /// Priority order: an open popup closes first, then an open module. With no charges a press asks
  /// for a battery; otherwise it opens the module.
  /// </summary>
  protected void HandleDecryptButtonSignalRelease(Button button) {
    if (showingPopupDialog) {
      HidePopupDialog();
    }
    else if (showingDecryptionModule) {
      HideDecryptionModule();
    }
    else if (bookmark.decryptionCharges == 0) {
      ShowPopupDialog();
    }
    else {
      ShowDecryptionModule();
    }
  }

  protected void ShowDecryptionModule() {
    if (showingPopupDialog) {
      HidePopupDialog();
    }

    // we must hide the help first if we have it...
    if (showingHelp) {
      HideHelp();
    }

    showingDecryptionModule = true;
    decryptionModule = new PdaDecryptionModule(this, _bookmark.journalEntryList[_currentEntryIndex]);
    decryptionModule.x = 0f;
    decryptionModule.y = -160.0f;
    decryptionModule.scaleY = 0.0f;
    decryptionModule.alpha = 0f;

    AddChild(decryptionModule);

    decryptButtonLabel.UpdateText("Close\nDecrypter");
    decryptButtonArrowSprite.SetElementByName("arrow_down");

    GoTweenConfig tweenConfig = new GoTweenConfig();
    tweenConfig.floatProp("scaleY", 1.0f);
    // The module unfolds from y -160 up to -80, filling the lower half of the page.
    tweenConfig.floatProp("y", -80.0f);
    tweenConfig.floatProp("alpha", 1f);

    Go.to(decryptionModule, 0.25f, tweenConfig);

    // The entry browser shrinks to 160 high and moves up to y 80, so it fills the upper half above
    // the module.
    currentEntryBrowser.SetSize(320.0f, 160.0f, 0.05f, 0.05f, 0.05f, 0.2f);
    currentEntryBrowser.y = 80.0f;
    currentEntryBrowser.UpdateLayout();
  }

  protected void HideDecryptionModule() {
    if (!decryptionModuleHideInProgress) {
      decryptionModuleHideInProgress = true;
      GoTweenConfig tweenConfig = new GoTweenConfig();
      tweenConfig.floatProp("scaleY", 0.0f);
      tweenConfig.floatProp("y", -160.0f);
      tweenConfig.floatProp("alpha", 0f);
      tweenConfig.onComplete(HideDecryptionModuleTweenComplete);

      Go.to(decryptionModule, 0.25f, tweenConfig);

      // Restores the full 320 high browser at y 0 immediately, while the module is still folding
      // away.
      currentEntryBrowser.SetSize(320.0f, 440.0f - 120.0f, 0.05f, 0.05f, 0.05f, 0.2f);
      currentEntryBrowser.y = 0f;
      currentEntryBrowser.UpdateLayout();
    }
  }

  /// <summary>
  /// The module is only removed here, after the tween. Until then showingDecryptionModule stays
  /// true, so the decrypt button still treats it as open.
  /// </summary>
  protected void HideDecryptionModuleTweenComplete(AbstractGoTween tween) {
    if (decryptionModule != null) {
      decryptionModule.RemoveFromContainer();
    }
    showingDecryptionModule = false;
    decryptionModuleHideInProgress = false;

    decryptButtonLabel.UpdateText("Open\nDecrypter");
    decryptButtonArrowSprite.SetElementByName("arrow_up");
  }

  protected void ShowPopupDialog() {
    showingPopupDialog = true;
    popupDialogContainer = new FContainer();
    popupDialogContainer.scaleY = 0.0f;
    popupDialogContainer.alpha = 0.0f;
    AddChild(popupDialogContainer);

    FSprite bgSprite = new FSprite("pda_popup_background");
    popupDialogContainer.AddChild(bgSprite);

    FLabel labelA = new FLabel(UIConstants.PDA_STYLE.fontNameBold,
        "Please connect an external\npower supply to charge up\nthe decryption module\n[-1 Battery]");
    labelA.y = 30.0f;
    labelA.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    popupDialogContainer.AddChild(labelA);

    Button okButton = new ChangeElementButton("pda_half_button", "pda_half_button_pressed");
    okButton.x = -320.0f / 4.0f;
    okButton.y = -60.0f;
    okButton.scale = 0.8f;
    okButton.SignalRelease += HandleOkButtonSignalRelease;
    popupDialogContainer.AddChild(okButton);

    FLabel okButtonLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "OK");
    okButtonLabel.x = okButton.x;
    okButtonLabel.y = okButton.y;
    okButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.5f;
    popupDialogContainer.AddChild(okButtonLabel);

    Button cancelButton = new ChangeElementButton("pda_half_button", "pda_half_button_pressed");
    cancelButton.x = 320.0f / 4.0f;
    cancelButton.y = -60.0f;
    cancelButton.scale = 0.8f;
    cancelButton.SignalRelease += HandleCancelButtonSignalRelease;
    popupDialogContainer.AddChild(cancelButton);

    FLabel cancelButtonLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Cancel");
    cancelButtonLabel.x = cancelButton.x;
    cancelButtonLabel.y = cancelButton.y;
    cancelButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.5f;
    popupDialogContainer.AddChild(cancelButtonLabel);

    GoTweenConfig tweenConfig = new GoTweenConfig();
    tweenConfig.floatProp("scaleY", 1.0f);
    tweenConfig.floatProp("alpha", 1.0f);

    Go.to(popupDialogContainer, 0.25f, tweenConfig);
  }

  protected void HidePopupDialog() {
    if (!popupDialogHideInProgress) {
      popupDialogHideInProgress = true;
      GoTweenConfig tweenConfig = new GoTweenConfig();
      tweenConfig.floatProp("scaleY", 0.0f);
      tweenConfig.floatProp("alpha", 0.0f);
      tweenConfig.onComplete(HidePopupDialogTweenComplete);

      Go.to(popupDialogContainer, 0.25f, tweenConfig);
    }
  }

  protected void HidePopupDialogTweenComplete(AbstractGoTween tween) {
    if (popupDialogContainer != null) {
      popupDialogContainer.RemoveFromContainer();
    }
    showingPopupDialog = false;
    popupDialogHideInProgress = false;
  }

  protected void HandleOkButtonSignalRelease(Button button) {
    // One battery buys 3 charges.
    bool hasItem = _bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
    if (hasItem) {
      // decrement the user's batteries
      _bookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);

      // yes - charge up the decryption module...
      _bookmark.decryptionCharges += 3;

      // hide the popup
      HidePopupDialog();

      // update the labels
      SetupChargeDetails();

      // show the decryption module
      ShowDecryptionModule();

      // now play the charging animation...
      EighthContinentBehaviour.INSTANCE.pda.PlayBatteryChargingAnimation();
    }

    else {
      // no - tell the user there are no batteries
      EighthContinentBehaviour.INSTANCE.ShowToast("You have no batteries\navailable to charge your\nPDA's decryption module.");
    }
  }

  protected void HandleCancelButtonSignalRelease(Button button) {
    HidePopupDialog();
  }

  /**
   * Called when the page has completed disappearing.
   */
  protected void DisappearPageComplete(AbstractGoTween tween) {
    // remove the old page
    if (oldEntryPage != null) {
      oldEntryPage.RemoveFromContainer();
    }
    entryTweening = false;
  }
}

/*
 * Builds the PDA home screen once, in the constructor. The screen has a mirrored header and footer
 * fade, a logo with three title lines, a login line, and four icon buttons with captions in a
 * two-by-two grid. Each button's release handler asks the owning Pda to switch to one page:
 * inventory, combat deck, journal contents or diary. Nothing on the page changes after
 * construction, and its size is fixed at 320 by 440 units.
 */
using UnityEngine;

public class PdaHomePageSizedFContainer : SizedFContainer {
  protected Pda parent;
  
  protected FSprite headerSprite;

  protected FSprite footerSprite;

  protected FSprite logoSprite;

  protected FLabel logoLabel;

  protected FLabel logoLabel2;
  
  protected FLabel logoLabel3;

  protected FLabel loginLabel;

  protected Button inventoryButton;

  protected FLabel inventoryLabel;

  protected Button combatCardButton;

  protected FLabel combatCardLabel;

  protected Button journalButton;

  protected FLabel journalLabel;

  protected Button diaryButton;

  protected FLabel diaryLabel;
  
  public PdaHomePageSizedFContainer(Pda parent) {
    this.parent = parent;
    
    CreateAndAddChildren();
  }

  public override float GetWidth() {
    return 320f;
  }

  public override float GetHeight() {
    return 440f;
  }

  protected void CreateAndAddChildren() {
    headerSprite = new FSprite("pda_fade");
    headerSprite.x = 0f;
    headerSprite.y = 190f;
    AddChild(headerSprite);

    footerSprite = new FSprite("pda_fade");
    footerSprite.x = 0f;
    footerSprite.y = -190f;
    // The footer reuses the header's fade sprite, turned 180 degrees so that it mirrors the header
    // at the bottom edge.
    footerSprite.rotation = 180f;
    AddChild(footerSprite);

    logoSprite = new FSprite("pda_logo");
    logoSprite.x = -60f;
    logoSprite.y = 160f;
    // Scaling by 80 over the source height makes the logo 80 units tall whatever the texture size;
    // a 160-pixel-high texture gets scale 0.5.
    logoSprite.scale = 80f / logoSprite.element.sourceSize.y;
    AddChild(logoSprite);

    logoLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Scientific");
    // Left-anchored at x -20, the three logo lines share one left edge just right of the logo.
    // They step down 20 units each, from y 180 to 140.
    logoLabel.anchorX = 0f;
    logoLabel.x = -20f;
    logoLabel.y = 180f;
    logoLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(logoLabel);

    logoLabel2 = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Field Journal");
    logoLabel2.anchorX = 0f;
    logoLabel2.x = -20f;
    logoLabel2.y = 160f;
    logoLabel2.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(logoLabel2);
    
    logoLabel3 = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "SciOS v" + EighthContinentConstants.VERSION);
    logoLabel3.anchorX = 0f;
    logoLabel3.x = -20f;
    logoLabel3.y = 140f;
    logoLabel3.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(logoLabel3);

    loginLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Logged in as Dr. Francis Brindle");
    loginLabel.x = 0f;
    loginLabel.y = 120f;
    // The login line is centred and drawn at 0.8 of the normal label scale, below the logo block.
    loginLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
    AddChild(loginLabel);

    inventoryButton = new ChangeColorButton("pda_inventory_icon",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    // The buttons form a grid with columns at x -80 and 80 and rows at y 20 and -110. Each caption
    // sits 55 units below its button's centre, at y -35 or -165.
    inventoryButton.x = -80f;
    inventoryButton.y = 20f;
    // Like the logo, each button icon is scaled to be 80 units tall from the height of its source
    // sprite.
    inventoryButton.scale = 80f / inventoryButton.backgroundSprite.element.sourceSize.y;
    inventoryButton.SignalRelease += HandleInventoryButtonSignalRelease;
    AddChild(inventoryButton);

    inventoryLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Inventory");
    inventoryLabel.x = -80f;
    inventoryLabel.y = -35f;
    inventoryLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(inventoryLabel);
    
    combatCardButton = new ChangeColorButton("pda_combat_cards_icon",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    combatCardButton.x = 80f;
    combatCardButton.y = 20f;
    combatCardButton.scale = 80f / combatCardButton.backgroundSprite.element.sourceSize.y;
    combatCardButton.SignalRelease += HandleCombatCardButtonSignalRelease;
    AddChild(combatCardButton);

    combatCardLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Combat Deck");
    combatCardLabel.x = 80f;
    combatCardLabel.y = -35f;
    combatCardLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(combatCardLabel);
    
    journalButton = new ChangeColorButton("pda_journal_icon",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    journalButton.x = -80f;
    journalButton.y = -110f;
    journalButton.scale = 80f / inventoryButton.backgroundSprite.element.sourceSize.y;
    journalButton.SignalRelease += HandleJournalButtonSignalRelease;
    AddChild(journalButton);

    journalLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Journal");
    journalLabel.x = -80f;
    journalLabel.y = -165f;
    journalLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(journalLabel);
    
    diaryButton = new ChangeColorButton("pda_diary_icon",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    diaryButton.x = 80f;
    diaryButton.y = -110f;
    diaryButton.scale = 80f / combatCardButton.backgroundSprite.element.sourceSize.y;
    diaryButton.SignalRelease += HandleDiaryButtonSignalRelease;
    AddChild(diaryButton);

    diaryLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Diary");
    diaryLabel.x = 80f;
    diaryLabel.y = -165f;
    diaryLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
    AddChild(diaryLabel);
  }

  /// <summary>
  /// The four handlers ignore the released button; they differ only in the page id they pass to the
  /// Pda.
  /// </summary>
  protected void HandleInventoryButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.INVENTORY);
  }
  
  protected void HandleCombatCardButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.COMBAT_CARD_DECK);
  }
  
  protected void HandleJournalButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.JOURNAL_CONTENTS);
  }
  
  protected void HandleDiaryButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.DIARY);
  }
}

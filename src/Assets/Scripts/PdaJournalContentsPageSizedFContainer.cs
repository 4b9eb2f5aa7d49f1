/*
 * Builds the journal's table of contents page once. It has the shared PDA header and footer, a
 * title with icon, a back button to the home page, a subtitle, and three stacked buttons with
 * labels. Only the first button's handler changes page, to the journal. The second and third
 * buttons carry "[Data corrupt]" labels in the warning colour, and their handlers leave the page
 * as it is. Children are kept only as locals, since nothing on the page changes after
 * construction.
 */
using UnityEngine;

public class PdaJournalContentsPageSizedFContainer : SizedFContainer {
  protected Pda parent;

  public PdaJournalContentsPageSizedFContainer(Pda parent) {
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
    FSprite headerSprite = new FSprite("pda_header");
    headerSprite.x = 0f;
    headerSprite.y = 190f;
    AddChild(headerSprite);

    FSprite footerSprite = new FSprite("pda_footer");
    footerSprite.x = 0f;
    footerSprite.y = -190f;
    AddChild(footerSprite);

    FLabel titleLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Journal");
    // Anchored at its bottom-left corner, the title starts at x -70, just right of the icon
    // centred at x -90, in the same place as on the inventory page.
    titleLabel.anchorX = 0f;
    titleLabel.anchorY = 0f;
    titleLabel.x = -70f;
    titleLabel.y = 182f;
    titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(titleLabel);

    FSprite titleIconSprite = new FSprite("pda_journal_icon");
    titleIconSprite.x = -90f;
    titleIconSprite.y = 200f;
    titleIconSprite.scale = 30f / titleIconSprite.element.sourceSize.y;
    AddChild(titleIconSprite);
    
    Button backButton = new ChangeColorButton("arrow_back",
        UIConstants.PDA_STYLE.color,
        UIConstants.PDA_STYLE.pressedColor);
    backButton.x = 90f;
    backButton.y = 200f;
    backButton.scale = 40f / backButton.backgroundSprite.element.sourceSize.y;
    backButton.SignalRelease += HandleBackButtonSignalRelease;
    AddChild(backButton);

    FLabel subtitleLabel = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Table of Contents");
    subtitleLabel.x = 0f;
    subtitleLabel.y = 170f;
    subtitleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
    AddChild(subtitleLabel);

    // The three buttons are 70 units apart, at y 70, 0 and -70. Each label is centred on its
    // button at the same height.
    Button button1 = new ChangeElementButton("pda_button", "pda_button_pressed");
    button1.y = 70f;
    button1.SignalRelease += HandleButton1SignalRelease;
    AddChild(button1);
    
    FLabel label1 = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "Journal 1");
    label1.y = 70f;
    label1.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(label1);
    
    // Button 2 and its label set no y and stay at 0, the middle of the three.
    Button button2 = new ChangeElementButton("pda_button", "pda_button_pressed");
    button2.SignalRelease += HandleButton2SignalRelease;
    AddChild(button2);
    
    FLabel label2 = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "[Data corrupt]");
    label2.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
    label2.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(label2);
    
    Button button3 = new ChangeElementButton("pda_button", "pda_button_pressed");
    button3.y = -70f;
    button3.SignalRelease += HandleButton3SignalRelease;
    AddChild(button3);
    
    FLabel label3 = new FLabel(
        UIConstants.PDA_STYLE.fontNameBold,
        "[Data corrupt]");
    label3.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
    label3.y = -70f;
    label3.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
    AddChild(label3);
  }

  protected void HandleButton1SignalRelease(Button button) {
    parent.ShowPage(PdaPageId.JOURNAL);
  }

  protected void HandleButton2SignalRelease(Button button) {
  }
  
  protected void HandleButton3SignalRelease(Button button) {
  }

  protected void HandleBackButtonSignalRelease(Button button) {
    this.parent.ShowPage(PdaPageId.HOME);
  }
}

/// <summary>
/// Combat deck page of the PDA: header and footer art, a title row, a back button to the home page,
/// and a fanned view of a copy of the bookmark's deck. The deck view calls back into
/// SetSelectedCard whenever a card is selected, and that method replaces the name and description
/// labels for the chosen card. The page starts with card 0 selected, or with no details when the
/// deck is empty.
/// </summary>
public class PdaCombatCardsPageSizedFContainer : SizedFContainer
{
	
	public const float SELECTED_SCALE = 1.1f;
	/// <summary>
	/// One third of the 320-unit page width, about 106.7.
	/// </summary>
	public const float COLUMN_WIDTH = 320f / 3f;
	public const float ROW_HEIGHT = 160f;
	
	protected Pda _parent;
	protected EighthContinentBookmark _bookmark;
	
	protected int _selectedCardIndex;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	protected Button backButton;	
	
	protected PdaDeckSizedFContainer deckContainer;
	
	protected FLabel selectedCardNameLabel;
	protected FLabel selectedCardDescriptionLabel; 
	
	public PdaCombatCardsPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		_parent = parent;
		_bookmark = bookmark;
		
		CreateAndAddChildren();
	}
	
	// Size constants
	public override float GetWidth() { return 320; }
	public override float GetHeight() { return 440; }
	
	/// <summary>
	/// An index of -1 means nothing is selected and leaves any existing labels in place. Other
	/// values index the bookmark's own card list, so the displayed copy must keep the same order.
	/// </summary>
	public void SetSelectedCard(int selectedCardIndex)
	{
		_selectedCardIndex = selectedCardIndex;
	
		if (_selectedCardIndex != -1)
		{
			Card selectedCard = _bookmark.deck.GetCardList()[_selectedCardIndex];
			
			if (selectedCardNameLabel != null)
			{
				selectedCardNameLabel.RemoveFromContainer();
			}
			
			if (selectedCardDescriptionLabel != null)
			{
				selectedCardDescriptionLabel.RemoveFromContainer();
			}
			
			selectedCardNameLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, selectedCard.name);
			selectedCardNameLabel.anchorX = 0;
			// Left-anchored 5 units inside the page's left edge at -160; the description is
			// top-anchored just below it, so extra lines grow downward.
			selectedCardNameLabel.x = -155;
			selectedCardNameLabel.y = -175;
			selectedCardNameLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * .9f;
			AddChild(selectedCardNameLabel);
			
			selectedCardDescriptionLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, selectedCard.description);
			selectedCardDescriptionLabel.anchorX = 0;
			selectedCardDescriptionLabel.anchorY = 1;
			selectedCardDescriptionLabel.x = -155;
			selectedCardDescriptionLabel.y = -185;
			selectedCardDescriptionLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * .8f;
			AddChild(selectedCardDescriptionLabel);
		}
	}
	
	protected void CreateAndAddChildren()
	{
		headerSprite = new FSprite("pda_header");
		headerSprite.x = 0;
		// Header and footer sit 30 units inside the top and bottom edges, at y = 190 and -190.
		headerSprite.y = GetHeight() / 2 - 30;
		AddChild(headerSprite);
		
		footerSprite = new FSprite("pda_footer");
		footerSprite.x = 0;
		footerSprite.y = -GetHeight() / 2 + 30;
		AddChild(footerSprite);		
			
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Combat Deck");
		titleLabel.anchorX = 0;
		titleLabel.anchorY = 0;
		titleLabel.x = -70;
		titleLabel.y = 182;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		titleIconSprite = new FSprite("pda_combat_cards_icon");
		titleIconSprite.x = -90;
		titleIconSprite.y = 200;
		titleIconSprite.scale = 30 / titleIconSprite.element.sourceSize.y;
		AddChild(titleIconSprite);
		
		backButton = new ChangeColorButton("arrow_back", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		backButton.x = 90;
		backButton.y = 200;
		backButton.scale = 40 / backButton.backgroundSprite.element.sourceSize.y;
		backButton.SignalRelease += HandleBackButtonSignalRelease; 
		AddChild(backButton);	
		
		// The page shows a copy made with GetCopy rather than the bookmark's deck itself.
		EighthContinentDeck deck = EighthContinentDeck.GetCopy((EighthContinentDeck) _bookmark.deck);
		// The deck copy doesn't get the container references, so
		// we need the deck container to reinitialize them.
		deck.CreateCardContainers();
		
		deckContainer = new PdaDeckSizedFContainer(deck, this);
		deckContainer.y = -6;
		AddChild(deckContainer);
		deckContainer.ArrangeCardFan();
		// Selecting card 0 already calls SetSelectedCard through the PdaDeckSizedFContainer
		// override; the line below repeats it and covers the empty deck with -1.
		deckContainer.SelectCard(0);
		SetSelectedCard(deck.GetCardCount() > 0 ? 0 : -1);
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		_parent.ShowPage(PdaPageId.HOME);
	}
}

/// <summary>
/// PDA-styled deck view for the combat cards page: it passes null as the base's second argument,
/// forwards each selection to the page so the card details update, and builds PDA-colored arrow
/// buttons.
/// </summary>
public class PdaDeckSizedFContainer : DeckSizedFContainer
{
	protected PdaCombatCardsPageSizedFContainer _parent;
	
	public PdaDeckSizedFContainer(EighthContinentDeck deck, PdaCombatCardsPageSizedFContainer parent) : base(deck, null)
	{
		_parent = parent;
	}
	
	public override void SelectCard(int index)
	{
		base.SelectCard(index);
		
		// A value of -1 after the base call means no selection, so the page keeps its current
		// details.
		if (_selectedCardIndex != -1)
		{
		    _parent.SetSelectedCard(_selectedCardIndex);
		}
	}
	
	protected override void CreateLeftAndRightArrowButtons()
	{
		leftArrowButton = new ChangeColorButton("arrow_left", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		leftArrowButton.x = -110;
		leftArrowButton.y = -10;
		// Scaled to 50 units wide and placed at x = ±110, on either side of the fan.
		leftArrowButton.scale = 50 / leftArrowButton.backgroundSprite.element.sourceSize.x;
		leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease; 
		AddChild(leftArrowButton);
		
		rightArrowButton = new ChangeColorButton("arrow_right", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		rightArrowButton.x = 110;
		rightArrowButton.y = -10;
		rightArrowButton.scale = 50 / rightArrowButton.backgroundSprite.element.sourceSize.x;
		rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease; 
		AddChild(rightArrowButton);
	}
}

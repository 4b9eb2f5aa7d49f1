/*
 * Shows a deck's cards as a fan of small cards with a left and a right arrow button, and enlarges
 * one selected card at a time using tweens. The constructor works out one fan angle per card and
 * subscribes to every card's button and to both arrows. The cards are only positioned and added as
 * children by ArrangeCardFan, so it must run before they appear. Card taps and arrow presses all
 * lead to SelectCard, which tweens the old selection back into the fan and the new one to the
 * centre. _isAnimating stays true until a tween's completion callback clears it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A DeckSizedFContainer (a type of SizedFContainer) contains a table of cards for a deck and maps cell clicking events to comparing deck 
/// card labels.
/// </summary>
public class DeckSizedFContainer : SizedFContainer
{
	protected Style _style;
    protected EighthContinentDeck _deck;
    /// <summary>
    /// Fan angle in degrees for each card, indexed like the deck's card list.
    /// </summary>
    protected List<float> _cardAngleList;
    /// <summary>
    /// A value of -1 means no card is enlarged.
    /// </summary>
    protected int _selectedCardIndex = -1;
    protected GoTween showSelectedCardTween;
    protected GoTween hideSelectedCardTween;
    protected GoTween fadeDeselectedCardsTween;
    protected GoTween unfadeDeselectedCardsTween;
	protected Button leftArrowButton;
	protected Button rightArrowButton;
    protected bool _isAnimating;

	public DeckSizedFContainer (EighthContinentDeck deck, Style style = null)
    {
		// A null style falls back to the shared UIConstants.STYLE, which colours both arrow
		// buttons.
		if (style == null)
		{
			_style = UIConstants.STYLE;
		}
		else
		{
			_style = style;
		}
        _deck = deck;
		_cardAngleList = new List<float>();
		List<Card> cardList = _deck.GetCardList();
		// The angles are spread evenly from -45 to +45 degrees. With 5 cards the step is 90 / 4 =
		// 22.5, giving -45, -22.5, 0, 22.5 and 45.
		float cardAngleDelta = 90f / (cardList.Count - 1);
		for (int c = 0; c < cardList.Count; c++)
		{
			_cardAngleList.Add(-45f + c * cardAngleDelta);
		}
        CreateAndAddChildren();
    }

	override public float GetWidth ()
	{
		// Hack alert: sized to current deck background width
		return 320f;
	}

	override public float GetHeight ()
	{
		// Hack alert: sized to current deck background height
		return 320f;
	}

	public int selectedCardIndex
    {
        get { return _selectedCardIndex; }
    }

    public bool isAnimating
    {
        get { return _isAnimating; }
    }

    public virtual void SelectCard (int index)
    {
        // Repeating the current index, or giving any index outside -1 to count-1, does nothing.
        // This lets the right arrow step past the last card without effect. Passing -1 only sends
        // the current card back to the fan.
        if (_selectedCardIndex == index || index < -1 || index >= _deck.GetCardCount())
        {
            return;
        }

        _isAnimating = true;
        List<Card> cardList = _deck.GetCardList();
        EighthContinentCard card = null;
        if (_selectedCardIndex != -1)
        {
            card = (EighthContinentCard) cardList[_selectedCardIndex];
            GoTweenConfig tweenConfig = new GoTweenConfig();
			// This is the same fan pose that ArrangeCardFan sets. Dividing by
			// Vector2Utils.RADIANS_TO_DEGREES gives Mathf.Sin and Mathf.Cos their radians. At 0
			// degrees the card sits at (0, -100); at 45 degrees it sits near (42.4, -117.6).
			tweenConfig.floatProp("x", 60 * Mathf.Sin(_cardAngleList[_selectedCardIndex] / Vector2Utils.RADIANS_TO_DEGREES), false);
			tweenConfig.floatProp("y", -160f + (60 * Mathf.Cos(_cardAngleList[_selectedCardIndex] / Vector2Utils.RADIANS_TO_DEGREES)), false);
			tweenConfig.floatProp("rotation", _cardAngleList[_selectedCardIndex], false);
			tweenConfig.floatProp("scale", 0.15f, false);
			// When another card is about to be enlarged, that card's tween clears _isAnimating
			// instead. So this tween gets a callback only on a plain deselection.
			if (index == -1)
			{
				tweenConfig.onComplete(AnimationComplete);
			}
			Go.to(card.container, 0.3f, tweenConfig);
        }

        // The index is stored before the second tween, so that tween targets the newly chosen
        // card.
        _selectedCardIndex = index;

        if (_selectedCardIndex != -1)
        {
            card = (EighthContinentCard) cardList[_selectedCardIndex];
            GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("x", 0, false);
			tweenConfig.floatProp("y", 30, false);
			tweenConfig.floatProp("rotation", 0, false);
			tweenConfig.floatProp("scale", 0.7f, false);
			tweenConfig.onComplete(AnimationComplete);
			Go.to(card.container, 0.3f, tweenConfig);
        }
    }

	/// <summary>
	/// Sets every card to its fan pose at 0.15 scale immediately, without tweens. It also adds each
	/// card as a child and forgets any selection.
	/// </summary>
	public void ArrangeCardFan ()
	{
		List<Card> cardList = _deck.GetCardList();
		for (int c = 0; c < cardList.Count; c++)
		{
			EighthContinentCard card = (EighthContinentCard) cardList[c];
			card.container.x = 60 * Mathf.Sin(_cardAngleList[c] / Vector2Utils.RADIANS_TO_DEGREES);
			card.container.y = -160 + (60 * Mathf.Cos(_cardAngleList[c] / Vector2Utils.RADIANS_TO_DEGREES));
			card.container.rotation = _cardAngleList[c];
			card.container.scale = 0.15f;
			AddChild(card.container);
		}
		_selectedCardIndex = -1;
	}
	
	protected void CreateAndAddChildren ()
    {
		List<Card> cardList = _deck.GetCardList();
		for (int c = 0; c < cardList.Count; c++)
		{
			EighthContinentCard card = (EighthContinentCard) cardList[c];
			// The cast requires each card's container to be an EighthContinentCardSizedFContainer.
			// HandleCardContainerButtonSignalRelease later maps a press back to its card by
			// comparing buttons.
			EighthContinentCardSizedFContainer myCardContainer = (EighthContinentCardSizedFContainer) card.container;
			myCardContainer.button.SignalRelease += HandleCardContainerButtonSignalRelease;
		}
		CreateLeftAndRightArrowButtons();
    }

	protected virtual void CreateLeftAndRightArrowButtons ()
	{
		leftArrowButton = (Button) new ChangeColorButton("arrow_left", _style.color, _style.pressedColor);
		leftArrowButton.x = -110f;
		leftArrowButton.y = -10f;
		// Scales each arrow so that its sprite's source width becomes 70 units.
		leftArrowButton.scale = 70.0f / leftArrowButton.backgroundSprite.element.sourceSize.x;
		leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease;
		AddChild(leftArrowButton);
		
		rightArrowButton = (Button) new ChangeColorButton("arrow_right", _style.color, _style.pressedColor);
		rightArrowButton.x = 110f;
		rightArrowButton.y = -10f;
		rightArrowButton.scale = 70.0f / rightArrowButton.backgroundSprite.element.sourceSize.x;
		rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease;
		AddChild(rightArrowButton);		
	}

	protected void HandleLeftArrowButtonSignalRelease (Button button)
	{
		// Stops at the first card and never deselects.
		if (_selectedCardIndex > 0)
		{
			SelectCard(_selectedCardIndex-1);
		}		
	}
	
	protected void HandleRightArrowButtonSignalRelease (Button button)
	{
		// With nothing selected this picks card 0. Past the last card, SelectCard rejects the
		// index.
		SelectCard(_selectedCardIndex+1);
	}

	protected void HandleCardContainerButtonSignalRelease (Button button)
	{
		// Taps during a tween are dropped, and a tap on the card that is already enlarged does
		// nothing.
		if (!_isAnimating)
		{
			int index = -1;
			List<Card> cardList = _deck.GetCardList();
			for (int c = 0; c < cardList.Count; c++)
			{
				EighthContinentCard card = (EighthContinentCard) cardList[c];
				EighthContinentCardSizedFContainer myCardContainer = (EighthContinentCardSizedFContainer) card.container;
				if (myCardContainer.button == button)
				{
					index = c;
					break;
				}
			}
			if (index != -1 && index != _selectedCardIndex)
			{
				SelectCard(index);
			}
		}
	}

    /// <summary>
    /// Attached only to the tween that finishes a selection change.
    /// </summary>
    protected void AnimationComplete (AbstractGoTween tween)
    {
        _isAnimating = false;
    }
}

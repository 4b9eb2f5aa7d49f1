/*
 * Shows a combat card, chosen by the "id" parameter, in a 240-by-360 pagelet. Unless "maximizable"
 * is exactly "false", tapping the card itself or a corner button toggles between normal and
 * maximised size. A toggle disables the buttons and asks the base class to change size.
 * SetMaximized re-enables the card's button once the new state is applied.
 */
using UnityEngine;

public class ShowCombatCardPagelet : FContainerPagelet
{
	protected EighthContinentCardSizedFContainer _cardContainer;

	public ShowCombatCardPagelet()
		: base(UIConstants.STYLE) {
	}

	public override float GetWidth() {
		return 240;
	}

	public override float GetHeight() {
		return 360;
	}

	public override void Start() {
		EighthContinentCard card = null;
		string cardId = null;
		
		string maximizableSetting = null;
		// Parameters are read at Start from the base dictionary, so they must be set before Start.
		// A missing value, or anything other than "false", leaves maximising on.
		this._configParametersDictionary.TryGetValue("maximizable", out maximizableSetting);
		
		bool maximizableState = true;
		if("false".Equals(maximizableSetting)) {
			maximizableState = false;
		}
		
		this._configParametersDictionary.TryGetValue("id", out cardId);
		if(cardId != null) {
			card = EighthContinentCardFactory.GetInstance(cardId);
		}
		
		// With no id, or no matching card, no card is shown, but the corner button is still added
		// when maximising is on.
		if(card != null) {
			_cardContainer = EighthContinentCardSizedFContainer.GetInstance(card);
			
			if(maximizableState) {
				_cardContainer.button.SignalRelease +=	HandleMinMaxButtonRelease;
			}
			AddChild(_cardContainer);
		}
		
		if(maximizableState) {
			_minMaxButton = new ChangeColorButton("maximize", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
			_minMaxButton.x = 85f;
			_minMaxButton.y = -145f;
			// The corner button is placed at the bottom-right of the pagelet and scaled to 80
			// points wide.
			_minMaxButton.scale = 80f / _minMaxButton.backgroundSprite.element.sourceSize.x;
			_minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
			AddChild(_minMaxButton);
		}
	}

	protected void HandleMinMaxButtonRelease(Button button) {
		// Both buttons are disabled during the size change so repeated taps cannot issue further
		// requests. Whether to maximise or minimise follows the current _maximized state.
		_minMaxButton.isEnabled = false;
		if (_cardContainer != null) {
			_cardContainer.button.isEnabled = false;
		}
		if (!_maximized) {
			RequestMaximize();
		} else {
			RequestMinimize();
		}
	}

	public override void SetMaximized(bool maximized) {
		base.SetMaximized(maximized);
		if (_cardContainer != null) {
			_cardContainer.button.isEnabled = true;
		}
	}

	public override void Stop() {}
}

using UnityEngine;

/**
 * The base of the pagelets that show weather over a page: a button turns the
 * weather effects on and off, as the settings' weather effects do.
 */
public abstract class WeatherPagelet : FContainerPagelet
{
	protected Button onOffButton;

	public WeatherPagelet() : base(UIConstants.STYLE)
	{
		_soundPlayer = EighthContinentBehaviour.INSTANCE.soundPlayer;

		onOffButton = new ChangeColorButton(_style.buttonBackgroundElementName, _style.backgroundColor, _style.backgroundPressedColor);
		onOffButton.SignalRelease += HandleOnOffButtonSignalRelease;
		AddChild(onOffButton);
		UpdateOnOffButtonLabel();
	}

	public override float GetWidth()
	{
		// The pagelet's size follows the button's background sprite.
		return onOffButton.backgroundSprite.element.sourceSize.x;
	}

	public override float GetHeight()
	{
		return onOffButton.backgroundSprite.element.sourceSize.y;
	}

	public bool isWeatherEffectOn
	{
		// Read from Preferences each time, so this matches the settings' weather effects option.
		get { return Preferences.IsWeatherEffectsEnabled(); }
	}

	protected virtual void HandleOnOffButtonSignalRelease(Button button)
	{
		Preferences.SetWeatherEffectsEnabled(!isWeatherEffectOn);
		// The label is refreshed after the preference flips.
		UpdateOnOffButtonLabel();
	}

	protected void UpdateOnOffButtonLabel()
	{
		onOffButton.AddLabel(_style.fontNameBoldItalic, isWeatherEffectOn ? "Weather effects: on" : "Weather effects: off", _style.textColor);
	}
}

/*
 * Checkbox that starts from and saves the weather-effects preference on each change; nothing else
 * is updated here.
 */
using UnityEngine;


public class WeatherEffectsEnabledCheckboxPagelet : CheckboxPagelet
{
	public WeatherEffectsEnabledCheckboxPagelet()
		: base(UIConstants.STYLE)
	{
		this.isTicked = Preferences.IsWeatherEffectsEnabled();
	}
	
	public override void SetTicked(bool isTicked)
	{
		base.SetTicked(isTicked);
		Preferences.SetWeatherEffectsEnabled(isTicked);
	}
}

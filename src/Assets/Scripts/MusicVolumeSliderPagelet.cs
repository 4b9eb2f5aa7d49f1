/*
 * Slider that starts from the saved music volume and saves the base class's stored proportion
 * after each change.
 */
using UnityEngine;

public class MusicVolumeSliderPagelet : SliderPagelet
{
	
	public MusicVolumeSliderPagelet() :
		base (UIConstants.STYLE)
	{
		this.proportion = Preferences.GetMusicVolume();
	}
	
	public override void SetProportion(float proportion)
	{
		base.SetProportion(proportion);
		Preferences.SetMusicVolume(this.proportion);
	}
}

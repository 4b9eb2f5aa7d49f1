/*
 * Slider that starts from the saved sound volume and saves the base class's stored proportion
 * after each change.
 */
using UnityEngine;

public class SoundVolumeSliderPagelet : SliderPagelet
{
	
	public SoundVolumeSliderPagelet() :
		base (UIConstants.STYLE)
	{
		this.proportion = Preferences.GetVolume();
	}
	
	public override void SetProportion(float proportion)
	{
		base.SetProportion(proportion);
		Preferences.SetVolume(this.proportion);
	}
}

/*
 * Gives the safe look: metal sides, a grey-tinted circuit-board middle, and a flipped metal
 * background sprite as the cover. It keeps no state other than the parent from SetParent, which
 * PlayWinSound needs.
 */
using UnityEngine;

public class SafeTheme: HackTheme {

	public const string NAME = "Safe";
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);

	private HackMiniGame parent;

	public void SetParent (HackMiniGame parent)
	{
		this.parent = parent;
	}
	
	public void Start ()
	{
	}
	
	public void Pause ()
	{
	}
	
	public void Resume ()
	{
	}
	
	public void Stop ()
	{
	}
	
	public void Update (float seconds)
	{
	}
	
	public string GetName ()
	{
		return NAME;
	}
	
	public string GetLeftBackgroundName()
	{
		return "hack_left_right_metal";
	}
	
	public string GetMiddleBackgroundName()
	{
		return "hack_middle_pcb";
	}
	
	public string GetRightBackgroundName()
	{
		return "hack_left_right_metal";
	}
	
	public string GetDecalName()
	{
		return null;
	}
	
	public string GetCoverName()
	{
		return "scavenge_background_metal";
	}
	
	public bool IsCoverFlipped()
	{
		return true;
	}
	
	public Color GetLeftAndRightBackgroundTint()
	{
		return Color.white;
	}
	
	public Color GetMiddleBackgroundTint()
	{
		return MIDDLE_BACKGROUND_COLOR;
	}
	
	public Color GetCoverTint()
	{
		return Color.white;
	}
	
	public void PlayWinSound() 
	{
		PlayHack ();
	}
	
	public void PlayLoseSound()
	{
		// do nothing
	}
	
	private void PlayHack()
	{
		parent.GetSoundPlayer().Play ("sounds/hack/switch", 1.0f);
		// Switch first, then a seat-belt click through PlayDelayed with 0.3f, where the metal
		// themes pass 0.5f.
		parent.GetSoundPlayer().PlayDelayed("sounds/hack/car_seat_belt_click_lock_002", 0.3f, 1.0f);
	}
}

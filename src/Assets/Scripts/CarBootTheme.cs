/*
 * Supplies a static theme for the hack puzzle: blue-paint side panels, a circuit-board middle
 * tinted bluish, the plain cover and no decal. Its lifecycle and Update hooks do nothing.
 * SetParent only stores the game so the win sound can be played through its sound player.
 */
using UnityEngine;

public class CarBootTheme : HackTheme
{
	public const string NAME = "CarBoot";
	
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.6f, 0.6f, 0.8f, 1);
	
	private HackMiniGame parent;

	public CarBootTheme () {
	}
	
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
	
	public string GetLeftBackgroundName ()
	{
		return "hack_left_blue_paint";
	}
	
	public string GetMiddleBackgroundName ()
	{
		return "hack_middle_pcb";
	}
	
	public string GetRightBackgroundName ()
	{
		return "hack_right_blue_paint";
	}
	
	public string GetDecalName ()
	{
		// A null decal makes HackMiniGame skip adding the decal sprite.
		return null;
	}
	
	public string GetCoverName ()
	{
		return "cover";
	}
	
	public bool IsCoverFlipped ()
	{
		return false;
	}
		
	public Color GetLeftAndRightBackgroundTint ()
	{
		return Color.white;
	}
	
	public Color GetMiddleBackgroundTint ()
	{
		return MIDDLE_BACKGROUND_COLOR;
	}
	
	public Color GetCoverTint ()
	{
		return Color.white;
	}
	
	public void PlayWinSound ()
	{
		PlayHack();
	}
	
	public void PlayLoseSound ()
	{
	}
	
	private void PlayHack ()
	{
		// The clip starts 0.3 seconds after the win is registered.
		parent.GetSoundPlayer().PlayDelayed("sounds/hack/car_seat_belt_click_lock_002", 0.3f);
	}
	
}

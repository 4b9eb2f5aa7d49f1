/*
 * The plain rusted look: separate left and right rust sprites, a rust middle and the standard
 * cover, with a door sound on a win. HackThemes.GetTheme also falls back to this theme for unknown
 * names, because it is registered first. Its lifecycle hooks are empty, and the parent must be set
 * before a win sound.
 */
using UnityEngine;

public class RustTheme: HackTheme {

	public const string NAME = "Rust";
	
	/// <summary>
	/// A near-white tint (0.9) darkens the rust middle only slightly.
	/// </summary>
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.9f, 0.9f, 0.9f, 1);

	protected HackMiniGame parent;
	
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
		return "hack_left_rust";
	}
	
	public string GetMiddleBackgroundName()
	{
		return "hack_middle_rust";
	}
	
	public string GetRightBackgroundName()
	{
		return "hack_right_rust";
	}
	
	public string GetDecalName()
	{
		return null;
	}
	
	public string GetCoverName()
	{
		return "cover";
	}
	
	public bool IsCoverFlipped()
	{
		return false;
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
		playDoor ();
	}
	
	public void PlayLoseSound()
	{
		// do nothing
	}
	
	private void playDoor()
	{
		parent.GetSoundPlayer().Play ("sounds/hack/sci_fi_space_door", 1.0f);
	}
}

/*
 * Describes one fixed look for the hack mini-game: red paint sides, the metal middle background
 * with an orange tint, the standard unflipped cover, and an engine-start win sound. The lifecycle
 * hooks are empty. The only state is the parent from SetParent, which must be set before
 * PlayWinSound runs because the sound player comes from it.
 */
using UnityEngine;

public class HotwireTrikeTheme: HackTheme {

	public const string NAME = "HotwireTrike";
	/// <summary>
	/// An orange-brown tint (0.8, 0.5, 0.2) applied to the middle background only, while the sides
	/// and cover stay white.
	/// </summary>
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.8f, 0.5f, 0.2f, 1);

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
		return "hack_left_red_paint";
	}
	
	public string GetMiddleBackgroundName()
	{
		return "scavenge_background_metal";
	}
	
	public string GetRightBackgroundName()
	{
		return "hack_right_red_paint";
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
		PlayHack ();
	}
	
	public void PlayLoseSound()
	{
		// do nothing
	}
	
	private void PlayHack()
	{
		// Plays one clip through the parent's sound player, so a parent that was never set would
		// throw here.
		parent.GetSoundPlayer().Play ("sounds/hack/swamp_buggy_engine_start_and_idle", 1.0f);
	}
}

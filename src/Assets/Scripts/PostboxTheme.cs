/*
 * Gives the postbox look: red paint sides and a rust middle, each with its own reddish tint, plus
 * the standard cover. Unlike most of these themes it makes the parent field protected, so
 * subclasses can reach it. The lifecycle hooks do nothing, and SetParent must run before
 * PlayWinSound.
 */
using UnityEngine;

public class PostboxTheme: HackTheme {

	public const string NAME = "Postbox";
	
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.4f, 0.25f, 0.25f, 1);
	/// <summary>
	/// A light red (0.8, 0.5, 0.5) for the side panels, paired with the darker reddish brown on the
	/// middle.
	/// </summary>
	protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.8f, 0.5f, 0.5f, 1);
	protected static Color COVER_COLOR = new Color(0.8f, 0.4f, 0.4f, 1);
	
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
		return "hack_left_red_paint";
	}
	
	public string GetMiddleBackgroundName()
	{
		return "hack_middle_rust";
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
		return LEFT_RIGHT_BACKGROUND_COLOR;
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
		// Winning plays the door clip through the parent's sound player, and losing stays silent.
		parent.GetSoundPlayer().Play ("sounds/hack/sci_fi_space_door", 1.0f);
	}
}

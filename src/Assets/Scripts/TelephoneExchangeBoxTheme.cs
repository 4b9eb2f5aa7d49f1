/*
 * Combines a rust and circuit-board look, with green tint on the sides and cover, with rain: a
 * looping rain sound and bursts of raindrops, but no lightning. Start starts the loop and seeds
 * the raindrop countdown. Update advances the countdown only while the theme is unpaused and
 * weather effects are enabled. Pause and Resume stop and restart the sound, and Stop ends it.
 * SetParent must come first, because every sound and raindrop goes through the parent.
 */
using System;
using UnityEngine;

public class TelephoneExchangeBoxTheme: HackTheme {

	public const string NAME = "TelephoneExchangeBox";
	
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);
	/// <summary>
	/// Green (0.3, 0.6, 0) is used both for the side panels and as the cover tint.
	/// </summary>
	protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.3f, 0.6f, 0f, 1);

	private HackMiniGame parent;
	private bool paused;
	private float raindropCountdown;
	private int rainSoundLoopId;

	public void SetParent (HackMiniGame parent)
	{
		this.parent = parent;
	}
	
	public void Start ()
	{
		StartRainSound ();
		SetNextRaindropTime ();
	}
	
	public void Pause ()
	{
		this.paused = true;
		StopRainSound ();
	}
	
	public void Resume ()
	{
		this.paused = false;
		StartRainSound ();
	}
	
	public void Stop ()
	{
		StopRainSound ();
	}
	
	public void Update (float seconds)
	{
		if (!paused && Preferences.IsWeatherEffectsEnabled ()) {
			raindropCountdown -= seconds;
			if (raindropCountdown <= 0) {
				// Four drops per burst; with a gap of 0.06 to 0.12 seconds, that gives about 33 to
				// 67 drops per second, half the storm theme's rate.
				for (int i = 0; i < 4; i++) {
					parent.AddRaindrop ();
				}
				SetNextRaindropTime ();
			}
		}
	}
	
	public string GetName ()
	{
		return NAME;
	}
	
	public string GetLeftBackgroundName ()
	{
		return "hack_left_rust";
	}
	
	public string GetMiddleBackgroundName ()
	{
		return "hack_middle_pcb";
	}
	
	public string GetRightBackgroundName ()
	{
		return "hack_right_rust";
	}
	
	public string GetDecalName ()
	{
		return null;
	}
	
	public string GetCoverName ()
	{
		// The cover uses the rust middle sprite, flipped, and tinted green like the sides.
		return "hack_middle_rust";
	}
	
	public bool IsCoverFlipped ()
	{
		return true;
	}
	
	public Color GetLeftAndRightBackgroundTint ()
	{
		return LEFT_RIGHT_BACKGROUND_COLOR;
	}
	
	public Color GetMiddleBackgroundTint ()
	{
		return MIDDLE_BACKGROUND_COLOR;
	}
	
	public Color GetCoverTint ()
	{
		return LEFT_RIGHT_BACKGROUND_COLOR;
	}
	
	public void PlayWinSound ()
	{
		PlayDoor ();
	}
	
	public void PlayLoseSound ()
	{
		// do nothing
	}
	
	private void SetNextRaindropTime ()
	{
		raindropCountdown = UnityEngine.Random.Range (0.06f, 0.12f);
	}
	
	private void StartRainSound ()
	{
		if (Preferences.IsWeatherEffectsEnabled ()) {
			this.rainSoundLoopId = parent.GetSoundPlayer ().StartLoop ("sounds/rain", true, 2.0f);
		}
	}
	
	private void StopRainSound ()
	{
		parent.GetSoundPlayer ().StopLoop (this.rainSoundLoopId, true, 2.0f);
	}
	
	private void PlayDoor ()
	{
		// The win sound is a single beep played through the parent's sound player.
		parent.GetSoundPlayer ().Play ("sounds/hack/hack_beep", 1.0f);
	}
}

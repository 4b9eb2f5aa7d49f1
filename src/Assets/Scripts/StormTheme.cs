/*
 * Adds animated weather to the hack mini-game: a looping rain sound, raindrops added in bursts,
 * and lightning flashes with thunder at random intervals. Start must run after SetParent, because
 * it starts the sound loop and seeds both countdowns. Update then runs the countdowns down each
 * frame, but only while the theme is not paused and weather effects are enabled in Preferences.
 * Pause and Resume stop and restart the loop, and Stop ends it.
 */
using System;
using UnityEngine;

public class StormTheme: HackTheme {

	/// <summary>
	/// The duration passed to parent.StartLightning for each flash.
	/// </summary>
	private const float LIGHTING_FLASH_ANIMATION_TIME = 0.5f;
	
	public const string NAME = "Storm";

	private HackMiniGame parent;
	private bool paused;
	private float raindropCountdown;
	private int rainSoundLoopId;
	/// <summary>
	/// Time left until the next strike, reset to a random 10 to 20 after each one.
	/// </summary>
	protected float lightningCountdown;

	public void SetParent (HackMiniGame parent)
	{
		this.parent = parent;
	}

	public void Start ()
	{
		StartRainSound ();
		SetNextLightningTime ();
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
		StopRainSound();
	}

	public void Update (float seconds)
	{
		if (!paused && Preferences.IsWeatherEffectsEnabled ()) {
			// Both countdowns freeze while paused or while weather is disabled, so no strikes or
			// drops pile up to fire on resume.
			lightningCountdown -= seconds;
			if (lightningCountdown <= 0) {
				parent.StartLightning (LIGHTING_FLASH_ANIMATION_TIME);
				PlayThunder();
				SetNextLightningTime ();
			}
			
			raindropCountdown -= seconds;
			if (raindropCountdown <= 0) {
				// Each expiry adds four raindrops; with a gap of 0.03 to 0.06 seconds, that comes
				// to roughly 67 to 133 drops per second.
				for (int i=0; i<4; i++) {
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
	
	public string GetLeftBackgroundName()
	{
		return "hack_left_concrete";
	}
	
	public string GetMiddleBackgroundName()
	{
		return "hack_middle_concrete";
	}
	
	public string GetRightBackgroundName()
	{
		return "hack_right_concrete";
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
		return Color.white;
	}

	public Color GetCoverTint()
	{
		return Color.white;
	}
	
	public void PlayWinSound() 
	{
		PlayDoor ();
	}
	
	public void PlayLoseSound()
	{
		// do nothing
	}
	
	private void SetNextLightningTime() 
	{
		lightningCountdown = UnityEngine.Random.Range (10.0f, 20.0f);
	}
	
	private void SetNextRaindropTime()
	{
		raindropCountdown = UnityEngine.Random.Range (0.03f, 0.06f);
	}
	
	private void StartRainSound ()
	{
		if (Preferences.IsWeatherEffectsEnabled ()) {
			// The loop id is kept so that StopRainSound can end this loop; both calls pass 2.0f.
			this.rainSoundLoopId = parent.GetSoundPlayer().StartLoop ("sounds/rain", true, 2.0f);
		}
	}
	
	private void StopRainSound ()
	{
		parent.GetSoundPlayer().StopLoop (this.rainSoundLoopId, true, 2.0f);
	}
	
	private void PlayThunder()
	{
		parent.GetSoundPlayer().Play ("sounds/hack/thunder_1", 1.0f);
	}

	private void PlayDoor()
	{
		parent.GetSoundPlayer().Play ("sounds/hack/sci_fi_space_door", 1.0f);
	}
}

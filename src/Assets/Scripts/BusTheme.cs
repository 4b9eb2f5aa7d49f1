/*
 * Drives a rainy weather backdrop for the hack puzzle and supplies its sprite names and tints.
 * After SetParent, Start begins a looping rain sound and arms two random countdowns. Update is fed
 * frame time by HackMiniGame and fires a lightning flash with thunder every 10 to 20 seconds, plus
 * a burst of four raindrops every 0.03 to 0.06 seconds. Pause and Stop end the rain loop and
 * Resume restarts it. Nothing advances while paused or while the weather-effects preference is
 * off.
 */
using System;
using UnityEngine;

public class BusTheme : HackTheme
{
	/// <summary>
	/// Length in seconds passed to HackMiniGame.StartLightning, which fades the flash overlay over
	/// this span.
	/// </summary>
	private const float LIGHTING_FLASH_ANIMATION_TIME = 0.5f;
	public const string NAME = "Bus";
	
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.3f, 0.3f, 1);
	protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.7f, 0.7f, 0.7f, 1);
	protected static Color COVER_COLOR = new Color(0.8f, 0.4f, 0.4f, 1);
	
	private HackMiniGame parent;
	
	private bool paused;
	
	private float raindropCountdown;
	/// <summary>
	/// Handle returned by the sound player's StartLoop, kept so StopRainSound can end that same
	/// loop.
	/// </summary>
	private int rainSoundLoopId;
	
	protected float lightningCountdown;

	public BusTheme ()
	{
	}
	
	public void SetParent (HackMiniGame parent)
	{
		this.parent = parent;
	}
	
	public void Start ()
	{
		StartRainSound();
		SetNextLightningTime();
		SetNextRaindropTime();
	}
	
	public void Pause ()
	{
		paused = true;
		StopRainSound();
	}
	
	public void Resume ()
	{
		paused = false;
		StartRainSound();
	}
	
	public void Stop ()
	{
		StopRainSound();
	}
	
	public void Update (float seconds)
	{
		if (paused) {
			return;
		}
		
		// With weather effects off, both countdowns freeze, so no flash, thunder or rain happens
		// until the preference is turned back on.
		if (!Preferences.IsWeatherEffectsEnabled()) {
			return;
		}
		
		lightningCountdown -= seconds;
		if (lightningCountdown <= 0) {
			parent.StartLightning(LIGHTING_FLASH_ANIMATION_TIME);
			
			PlayThunder();
			SetNextLightningTime();
		}
		
		raindropCountdown -= seconds;
		if (raindropCountdown <= 0) {
			for (int i = 0; i < 4; i ++) {
				parent.AddRaindrop();
			}
			
			SetNextRaindropTime();
		}
	}
	
	public string GetName ()
	{
		return NAME;
	}
	
	public string GetLeftBackgroundName ()
	{
		return "hack_left_red_paint";
	}
	
	public string GetMiddleBackgroundName ()
	{
		return "hack_middle_rust";
	}
	
	public string GetRightBackgroundName ()
	{
		return "hack_right_red_paint";
	}
	
	public string GetDecalName ()
	{
		return "duralock";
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
		return LEFT_RIGHT_BACKGROUND_COLOR;
	}
	
	public Color GetMiddleBackgroundTint ()
	{
		return MIDDLE_BACKGROUND_COLOR;
	}
	
	public Color GetCoverTint ()
	{
		return COVER_COLOR;
	}
	
	public void PlayWinSound ()
	{
		PlayDoor();
	}
	
	public void PlayLoseSound ()
	{
	}
	
	private void SetNextLightningTime ()
	{
		// Each flash draws a fresh delay instead of carrying over the overshoot, so one long frame
		// cannot cause back-to-back flashes.
		lightningCountdown = UnityEngine.Random.Range(10f, 20f);
	}
	
	private void SetNextRaindropTime ()
	{
		raindropCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
	}
	
	private void StartRainSound ()
	{
		if (Preferences.IsWeatherEffectsEnabled()) {
			rainSoundLoopId = parent.GetSoundPlayer().StartLoop("sounds/rain", true, 2, 0.5f);
		}
	}
	
	private void StopRainSound ()
	{
		parent.GetSoundPlayer().StopLoop(rainSoundLoopId, true, 2);
	}
	
	private void PlayThunder ()
	{
		parent.GetSoundPlayer().Play("sounds/hack/thunder_1");
	}
	
	private void PlayDoor ()
	{
		parent.GetSoundPlayer().Play("sounds/hack/switch");
	}

}

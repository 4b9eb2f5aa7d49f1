/*
 * Adds rain to a weather pagelet. While the base class's weather flag is on, a looping rain sound
 * follows the start, suspend, resume and stop lifecycle. Each unsuspended frame counts down
 * towards spawning raindrops through the shared rain manager. Toggling the on/off button starts or
 * stops the sound to match the flag after the base handler has run.
 */
using System;
using UnityEngine;

public class RainPagelet : WeatherPagelet
{
	protected int rainSoundLoopId;
	protected float nextRaindropCountdown;
	
	public RainPagelet()
    {
	}

	public override void Start() {
		if(isWeatherEffectOn) {
			StartRainSound();
		}
		base.Start();
	}
	
	public override void Suspend() {
		if(isWeatherEffectOn) {
			StopRainSound();
		}
		base.Suspend();
	}
	
	public override void Resume() {
		if(isWeatherEffectOn) {
			StartRainSound();
		}
		base.Resume();
	}
	
	public override void Stop() {
		if(isWeatherEffectOn) {
			StopRainSound();
		}
		base.Stop();
	}

	public override void HandleUpdate() {
		if (!_isSuspended) {
			if(!isWeatherEffectOn) {
				return;
			}
			
			// A new drop is due every 0.03 to 0.06 seconds, which is about 17 to 33 per second.
			// The countdown starts at 0, so the first frame spawns a drop.
			nextRaindropCountdown -= Time.deltaTime;
			if (nextRaindropCountdown <= 0) {
				// Both position values scale with the sum of the game's width and height, and the
				// speed varies between 198 and 202.
				float x = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.00015f;
				float y = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.5f;
				float speedMagnitude = 200f + UnityEngine.Random.Range(-2f, 2f);
				RainManager.INSTANCE.AddRaindrop(x, y, speedMagnitude);
				nextRaindropCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
			}
		}
	}

	protected override void HandleOnOffButtonSignalRelease(Button button) {
		// The flag is read after the base handler, so the sound follows the state the base handler
		// leaves behind.
		base.HandleOnOffButtonSignalRelease(button);
		if(!isWeatherEffectOn) {
			StopRainSound();
		}
		else {
			StartRainSound();
		}
	}

	protected void StartRainSound() {
		// Keeps the id of the started loop so that StopRainSound stops the same loop.
		rainSoundLoopId = _soundPlayer.StartLoop("sounds/rain", true, 2f, 0.5f);
	}
	
	protected void StopRainSound() {
		_soundPlayer.StopLoop(rainSoundLoopId, true, 2f);
	}
}

/*
 * Supplies a circuit-board theme for the hack puzzle and emits smoke from two fixed points on it.
 * Start arms a 0.1 to 0.2 second countdown. Update is fed frame time by HackMiniGame and runs that
 * countdown only once the game has left the awaiting-start state, dropping one puff at each point
 * per expiry. Pause and Resume are empty, and HackMiniGame calls Update while paused, so smoke
 * keeps coming during a pause.
 */
using System;
using UnityEngine;

public class CircuitTheme : HackTheme
{
	public const string NAME = "Circuit";
	
	private HackMiniGame parent;
	
	private float nextSmokeCountdown;

	public CircuitTheme () {
	}
	
	public void SetParent (HackMiniGame parent)
	{
		this.parent = parent;
	}
	
	public void Start ()
	{
		SetNextSmokeCountdown();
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
		if (parent.GetState() != HackMiniGame.STATE_AWAITING_START) {
			nextSmokeCountdown -= seconds;
			if (nextSmokeCountdown <= 0) {
				// Coordinates are local to the game pagelet; AddSmoke converts them to global
				// positions.
				parent.AddSmoke(-188, -74);
				parent.AddSmoke(177, -114);
				
				SetNextSmokeCountdown();
			}
		}
	}
	
	public string GetName ()
	{
		return NAME;
	}
	
	public string GetLeftBackgroundName ()
	{
		return "hack_left_flakey";
	}
	
	public string GetMiddleBackgroundName ()
	{
		return "hack_middle_pcb";
	}
	
	public string GetRightBackgroundName ()
	{
		return "hack_right_flakey";
	}
	
	public string GetDecalName ()
	{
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
		return Color.white;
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
		parent.GetSoundPlayer().Play("sounds/hack/hack_beep");
		parent.GetSoundPlayer().Play("sounds/hack/hack_boot");
	}
	
	private void SetNextSmokeCountdown ()
	{
		nextSmokeCountdown = UnityEngine.Random.Range(0.1f, 0.2f);
	}
}

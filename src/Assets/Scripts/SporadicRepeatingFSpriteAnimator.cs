using UnityEngine;
using System;

/// <summary>
/// Sporadic repeating sprite animator - plays the animation once, then waits a random pause before playing it again.
/// </summary>
public class SporadicRepeatingFSpriteAnimator : FSpriteAnimator {
	
	protected float rand;
	protected float add;
	protected float restartAnimationCountdown = -1;
	
	public SporadicRepeatingFSpriteAnimator(FSpriteAnimation animation, float pauseMinSeconds, float pauseMaxSeconds) : base(animation, 1) {
		rand = pauseMaxSeconds - pauseMinSeconds;
		add = pauseMinSeconds;
	}
	
	public override void Update(float seconds) {
		if(IsFinished()) {
			if(restartAnimationCountdown == -1) {
				restartAnimationCountdown = UnityEngine.Random.Range(0, rand) + add;
			} else {
				restartAnimationCountdown = restartAnimationCountdown - seconds;
				if(restartAnimationCountdown < 0) {
					Rewind();
					restartAnimationCountdown = -1;
				}
			}
		} else {
			base.Update(seconds);
		}
	}
}

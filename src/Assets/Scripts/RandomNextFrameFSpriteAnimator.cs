using UnityEngine;
using System;

/// <summary>
/// Random next frame sprite animator - starts on a random frame and jumps to a different random frame whenever the frame changes.
/// </summary>
public class RandomNextFrameFSpriteAnimator : FSpriteAnimator {
	public RandomNextFrameFSpriteAnimator(FSpriteAnimation animation) : base(animation) {   // always loop if no maxLoops supplied
		//Start on a random frame
		SkipToFrame(UnityEngine.Random.Range(0,animation.GetFrameCount()));
	}
	
	public override void Update(float seconds) {

		int oldFrameIndex = _currentFrameIndex;

		base.Update(seconds);

		if (!_currentFrameIndex.Equals(oldFrameIndex)) {
			//Set the next frame, but on a different one
			int newFrameIndex = oldFrameIndex + 1 + UnityEngine.Random.Range(0,_animation.GetFrameCount() - 1);
			if (newFrameIndex >= _animation.GetFrameCount()) {
				newFrameIndex -= _animation.GetFrameCount();
			}

			SkipToFrame(newFrameIndex);
		}

	}

}

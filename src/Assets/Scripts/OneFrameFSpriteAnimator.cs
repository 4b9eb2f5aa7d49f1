using UnityEngine;

/// <summary>
/// One frame sprite animator - used to preserve the same interface as animation, but don't animate the frames.
/// </summary>
public class OneFrameFSpriteAnimator : FSpriteAnimator {
	public OneFrameFSpriteAnimator(FSpriteAnimation animation) : base(animation) {   // always loop if no maxLoops supplied
	}
	
	public override void Update(float seconds) {
		// Don't actually increment the frame
	}

}

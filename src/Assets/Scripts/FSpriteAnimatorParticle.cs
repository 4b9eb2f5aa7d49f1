/**
 * A simple sprite particle that used an FSpriteAnimator to updates its frame
 */
public class FSpriteAnimatorParticle : FSpriteParticle {
	//////////////////////////////////////////////////////////////////////////////
	//	Fields
	//////////////////////////////////////////////////////////////////////////////
	
	protected FSpriteAnimator animator;
	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public FSpriteAnimatorParticle(FSpriteAnimator animator) : base(animator.GetCurrentFrame()) {
		this.animator = animator;
		// Points the animator at this particle's own sprite, so each animator update changes the
		// frame this particle shows.
		this.animator.target = GetSprite();
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//  Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public override void Start() {
		base.Start();
		// Rewinding here makes a recycled particle replay its animation from the start instead of
		// resuming where it stopped.
		animator.Rewind();
	}
	
	public override void Update(float seconds) {
		base.Update(seconds);
		animator.Update(seconds);
	}
	
	public FSpriteAnimator GetAnimator() {
		return animator;
	}
	
	public override float GetAgeFraction() {
		// Looping and zero-length animations report 0 instead of dividing; otherwise progress is
		// time over duration, e.g. currentTime 0.5 of totalDuration 2 gives 0.25.
		if (animator.maxLoops == FSpriteAnimator.LOOP_FOREVER ||
			animator.animation.totalDuration == 0) {
			return 0;	
		}
		return animator.currentTime / animator.animation.totalDuration;
	}
	
	public override bool IsAlive() {
		// Lifetime here depends on the animator finishing, not on maxAge.
		return (animator.IsFinished()) ? false : true;
	}
}

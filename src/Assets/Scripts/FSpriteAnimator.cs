public class FSpriteAnimator {
	/// <summary>
	/// Any other value limits loops, and 0 makes the animator finished from the start.
	/// </summary>
	public static int LOOP_FOREVER = -1;
	
	protected FSpriteAnimation _animation;
	protected float _currentTime;
	protected int _currentFrameIndex;
	protected int _maxLoops;
	protected int _currentLoop;
	protected FSprite _target;
	
	public FSpriteAnimator(FSpriteAnimation animation) : this(animation, LOOP_FOREVER) {	// always loop if no maxLoops supplied
	}
	
	public FSpriteAnimator(FSpriteAnimation animation, int maxLoops) {
		_animation = animation;
		_currentTime = 0;
		_currentFrameIndex = 0;
		_maxLoops = maxLoops;
		_currentLoop = 0;
	}
	
	public virtual void Update(float seconds) {	// seconds elapsed since the last update
		if (IsFinished()) {
			return;
		}
		
		// advance time
		_currentTime = _currentTime + seconds;
		// Whole durations are subtracted so one large step can wrap several loops. The
		// positive-duration guard keeps a zero-length animation from spinning forever.
		while (_animation.totalDuration > 0 && _currentTime >= _animation.totalDuration) {
			_currentTime = _currentTime - _animation.totalDuration;
			_currentLoop++;
		}
		
		// set active frame
		if(_maxLoops != LOOP_FOREVER && _currentLoop >= _maxLoops) {	// stop at final anim frame
			_currentFrameIndex = _animation.GetFrameCount()-1;
		} else {
			_currentFrameIndex = _animation.GetFrameIndexAtTime(_currentTime);
		}
		
		// assign new image if needed
		if (_target != null) {
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public string GetCurrentFrame() {
		return _animation.GetFrame(_currentFrameIndex);
	}
	
	public void Rewind() {
		_currentTime = 0;
		_currentFrameIndex = 0;
		_currentLoop = 0;
		
		// assign new image if needed
		if (_target != null) {
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToEnd() {
		_currentTime = _animation.totalDuration;
		_currentFrameIndex = _animation.GetFrameCount()-1;
		_currentLoop = _maxLoops;
		
		// assign new image if needed
		if (_target != null) {
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToFrame(int index) {
		float newTime = 0;
		// Start time is the sum of the earlier frames' durations. Frames of 0.1s and 0.2s give
		// 0.3s for index 2.
		for (int i = 0; i < index; i++) {
			newTime = newTime + _animation.GetFrameDuration(i);
		}
		
		_currentTime = newTime;
		_currentFrameIndex = index;
		
		// assign new image if needed
		if (_target != null) {
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToTime(float seconds) {
		// Time is stored unwrapped; the next Update folds it into loops.
		_currentTime = seconds;
		_currentFrameIndex = _animation.GetFrameIndexAtTime(seconds);
		
		// assign new image if needed
		if (_target != null) {
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public bool IsFinished() {
		return _maxLoops != LOOP_FOREVER && _currentLoop >= _maxLoops;
	}
	
	public float currentTime {
		get {
			return _currentTime;
		}
		set {
			SkipToTime(value);
		}
	}
	
	public int currentFrameIndex {
		get {
			return _currentFrameIndex;
		}
		set {
			SkipToFrame(value);	// improper values are bounds checked by the animation class
		}
	}
	
	public int maxLoops {
		get {
			return _maxLoops;
		}
		set {	// value will be set immediatly and will restart the animation to loop 0
			_maxLoops = value;
			_currentLoop = 0;
		}
	}
	
	public int currentLoopCount {
		get {
			return _currentLoop;
		}
		set {	// value will be set immediatly, does not reset the animation to 0
			_currentLoop = value;
		}
	}
	
	public FSpriteAnimation animation {
		get {
			return _animation;
		}
	}
	
	public FSprite target {	// sprite whose element is updated as the frames change
		get {
			return _target;
		}
		set {
			_target = value;
		}
	}
}

// Futile replacement (small working stand-in for the Futile 2D framework): one touch, in stage
// coordinates (the origin is the centre of the screen).
using UnityEngine;

public class FTouch
{
	public Vector2 position;
	public TouchPhase phase;

	public FTouch(Vector2 position, TouchPhase phase)
	{
		this.position = position;
		this.phase = phase;
	}
}

public interface FCapturedTouchableInterface
{
	int touchPriority { get; }
}

public interface FSingleTouchableInterface : FCapturedTouchableInterface
{
	bool HandleSingleTouchBegan(FTouch touch);
	void HandleSingleTouchMoved(FTouch touch);
	void HandleSingleTouchEnded(FTouch touch);
	void HandleSingleTouchCanceled(FTouch touch);
}

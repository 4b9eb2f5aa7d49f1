// Futile replacement (small working stand-in for the Futile 2D framework). A touch that begins goes to
// the topmost single-touch target, in display order, whose HandleSingleTouchBegan returns true; that
// target then has the touch's Moved and Ended. The host hands the user's touches in with HandleTouch.
using System.Collections.Generic;
using UnityEngine;

public class FTouchManager
{
	protected List<FSingleTouchableInterface> _singleTouchables = new List<FSingleTouchableInterface>();
	protected FSingleTouchableInterface _capturedTouchable;

	public void AddSingleTouchTarget(FSingleTouchableInterface touchable)
	{
		if (!_singleTouchables.Contains(touchable)) {
			_singleTouchables.Add(touchable);
		}
	}

	public void RemoveSingleTouchTarget(FSingleTouchableInterface touchable)
	{
		_singleTouchables.Remove(touchable);
		if (_capturedTouchable == touchable) {
			_capturedTouchable = null;
		}
	}

	public List<FSingleTouchableInterface> GetSingleTouchTargets()
	{
		return new List<FSingleTouchableInterface>(_singleTouchables);
	}

	public void HandleTouch(Vector2 position, TouchPhase phase)
	{
		FTouch touch = new FTouch(position, phase);
		if (phase == TouchPhase.Began) {
			_capturedTouchable = null;
			Futile.stage.UpdateDepths();
			List<FSingleTouchableInterface> targets = new List<FSingleTouchableInterface>(_singleTouchables);
			targets.Sort((a, b) => b.touchPriority.CompareTo(a.touchPriority));
			foreach (FSingleTouchableInterface target in targets) {
				if (_singleTouchables.Contains(target) && target.HandleSingleTouchBegan(touch)) {
					_capturedTouchable = target;
					break;
				}
			}
		} else if (_capturedTouchable != null) {
			FSingleTouchableInterface target = _capturedTouchable;
			if (phase == TouchPhase.Moved || phase == TouchPhase.Stationary) {
				target.HandleSingleTouchMoved(touch);
			} else {
				_capturedTouchable = null;
				if (phase == TouchPhase.Ended) {
					target.HandleSingleTouchEnded(touch);
				} else {
					target.HandleSingleTouchCanceled(touch);
				}
			}
		}
	}
}

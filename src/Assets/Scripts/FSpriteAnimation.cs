/*
 * Stores an animation as two parallel lists, one of frame element names and one of durations,
 * which AddFrame keeps in step while adding to a running total used for time lookups.
 */
using System.Collections.Generic;

public class FSpriteAnimation {
	protected List<string> _frameList;
	protected List<float> _durationList;
	protected float _totalDuration;

	public FSpriteAnimation() {
		_frameList = new List<string>();
		_durationList = new List<float>();
		_totalDuration = 0;
	}
	
	public void AddFrame(string elementName, float durationSeconds) {
		_frameList.Add(elementName);
		_durationList.Add(durationSeconds);
		_totalDuration = _totalDuration + durationSeconds;
	}
	
	public int GetFrameCount() {
		return _frameList.Count;
	}
	
	public string GetFrame(int index) {
		return _frameList[index];
	}
	
	/// <summary>
	/// Walks the cumulative frame ends and returns the first frame whose end is at or after
	/// currentTime, so a boundary time belongs to the earlier frame. For durations 0.1, 0.2 and
	/// 0.3, time 0.25 gives index 1. Past the end it gives the last frame, and with no frames it
	/// returns -1.
	/// </summary>
	public int GetFrameIndexAtTime(float currentTime) {
		float checkTime = 0;
		for (int i = 1; i < _frameList.Count; i++) {
			checkTime = checkTime + _durationList[i-1];
			if (currentTime <= checkTime) {
				return i-1;
			}
		}
		return _frameList.Count-1;	// must be the last frame
	}
	
	public string GetFrameAtTime(float currentTime) {
		return _frameList[GetFrameIndexAtTime(currentTime)];
	}
	
	public float GetFrameDuration(int index) {
		return _durationList[index];
	}
	
	public float totalDuration {
		get {
			return _totalDuration;
		}
	}
}

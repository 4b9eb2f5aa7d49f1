// GoKit replacement (small working stand-in for the GoKit tween library): tweens and pauses played one
// after another.
using System.Collections.Generic;

/// <summary>
/// Plays appended tweens and pauses in turn, only once; GoKit's chains can also prepend items and
/// repeat.
/// </summary>
public class GoTweenChain : AbstractGoTween
{
	protected List<AbstractGoTween> _items = new List<AbstractGoTween>();
	protected List<float> _delays = new List<float>();
	protected int _index;
	protected float _waited;

	public GoTweenChain append(AbstractGoTween tween)
	{
		_items.Add(tween);
		_delays.Add(0f);
		return this;
	}

	public GoTweenChain appendDelay(float seconds)
	{
		_items.Add(null);
		_delays.Add(seconds);
		return this;
	}

	public override bool update(float deltaTime)
	{
		while (!isDestroyed && _index < _items.Count) {
			AbstractGoTween item = _items[_index];
			if (item == null) {
				_waited += deltaTime;
				if (_waited < _delays[_index]) {
					return false;
				}
				deltaTime = _waited - _delays[_index];
				_waited = 0f;
			} else if (!item.update(deltaTime)) {
				return false;
			} else {
				deltaTime = 0f;
			}
			_index++;
		}
		isComplete = _index >= _items.Count;
		return isComplete;
	}
}

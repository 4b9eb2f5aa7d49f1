// GoKit replacement (small working stand-in for the GoKit tween library): changes the target's named
// float properties (found by reflection) from their values at its start to the configured ones over its
// duration, after its delay, eased; then calls its completion handlers.
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Tweens public float properties, read by reflection once the delay has passed, from their values
/// at that moment toward fixed or relative ends, and plays them only once; GoKit's tweens can also
/// repeat, reverse and pause.
/// </summary>
public class GoTween : AbstractGoTween
{
	protected object _target;
	protected float _duration;
	protected GoTweenConfig _config;
	protected Action<AbstractGoTween> _onComplete;
	protected float _elapsed;
	protected bool _started;
	protected List<PropertyInfo> _properties = new List<PropertyInfo>();
	protected List<float> _startValues = new List<float>();
	protected List<float> _endValues = new List<float>();

	public GoTween(object target, float duration, GoTweenConfig config, Action<AbstractGoTween> onComplete = null)
	{
		_target = target;
		_duration = duration;
		_config = config;
		_onComplete = onComplete;
	}

	public override bool update(float deltaTime)
	{
		if (isComplete || isDestroyed) {
			return isComplete;
		}
		_elapsed += deltaTime;
		if (_elapsed < _config.delay) {
			return false;
		}
		if (!_started) {
			_started = true;
			foreach (GoTweenConfig.FloatProperty property in _config.floatProperties) {
				PropertyInfo info = _target.GetType().GetProperty(property.name, BindingFlags.Instance | BindingFlags.Public);
				if (info == null) {
					throw new ArgumentException("GoTween: " + _target.GetType().Name + " has no property " + property.name);
				}
				float start = Convert.ToSingle(info.GetValue(_target));
				_properties.Add(info);
				_startValues.Add(start);
				_endValues.Add(property.isRelative ? start + property.value : property.value);
			}
		}
		float proportion = _duration <= 0 ? 1f : Math.Min(1f, (_elapsed - _config.delay) / _duration);
		float eased = Ease(_config.easeType, proportion);
		for (int i = 0; i < _properties.Count; i++) {
			_properties[i].SetValue(_target, _startValues[i] + (_endValues[i] - _startValues[i]) * eased);
		}
		if (proportion >= 1f) {
			isComplete = true;
			if (_config.onCompleteHandler != null) {
				_config.onCompleteHandler(this);
			}
			if (_onComplete != null) {
				_onComplete(this);
			}
		}
		return isComplete;
	}

	public static float Ease(GoEaseType easeType, float t)
	{
		switch (easeType) {
		case GoEaseType.QuadIn:
			return t * t;
		case GoEaseType.QuadOut:
			return -t * (t - 2f);
		case GoEaseType.BounceOut:
			if (t < 1f / 2.75f) {
				return 7.5625f * t * t;
			} else if (t < 2f / 2.75f) {
				t -= 1.5f / 2.75f;
				return 7.5625f * t * t + 0.75f;
			} else if (t < 2.5f / 2.75f) {
				t -= 2.25f / 2.75f;
				return 7.5625f * t * t + 0.9375f;
			}
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		default:
			return t;
		}
	}
}

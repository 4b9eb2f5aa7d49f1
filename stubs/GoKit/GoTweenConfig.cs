// GoKit replacement (small working stand-in for the GoKit tween library): what a tween changes, with its
// delay, easing and completion handler.
using System;
using System.Collections.Generic;

public class GoTweenConfig
{
	public class FloatProperty
	{
		public string name;
		public float value;
		public bool isRelative;
	}

	public List<FloatProperty> floatProperties = new List<FloatProperty>();
	public float delay;
	public GoEaseType easeType = GoEaseType.Linear;
	public Action<AbstractGoTween> onCompleteHandler;

	public GoTweenConfig floatProp(string propertyName, float endValue, bool isRelative = false)
	{
		FloatProperty property = new FloatProperty();
		property.name = propertyName;
		property.value = endValue;
		property.isRelative = isRelative;
		floatProperties.Add(property);
		return this;
	}

	public GoTweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType newEaseType)
	{
		easeType = newEaseType;
		return this;
	}

	public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete)
	{
		onCompleteHandler = onComplete;
		return this;
	}
}

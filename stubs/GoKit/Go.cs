// GoKit replacement (small working stand-in for the GoKit tween library): runs the played tweens. It puts
// itself on a game object of its own, so that the player loop steps it every frame.
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	static Go _instance;
	static List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

	public static GoTween to(object target, float duration, GoTweenConfig config)
	{
		GoTween tween = new GoTween(target, duration, config);
		addTween(tween);
		return tween;
	}

	public static void addTween(AbstractGoTween tween)
	{
		if (_instance == null) {
			_tweens.Clear();
			_instance = new GameObject("GoKit").AddComponent<Go>();
		}
		if (!_tweens.Contains(tween)) {
			_tweens.Add(tween);
		}
	}

	public static void removeTween(AbstractGoTween tween)
	{
		_tweens.Remove(tween);
	}

	void Update()
	{
		foreach (AbstractGoTween tween in _tweens.ToArray()) {
			if (_tweens.Contains(tween) && tween.update(Time.deltaTime)) {
				if (tween.autoRemoveOnComplete) {
					_tweens.Remove(tween);
				}
			}
		}
	}
}

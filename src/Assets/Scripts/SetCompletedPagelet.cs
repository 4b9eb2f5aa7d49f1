/*
 * An invisible 1-by-1 pagelet whose only effect is to record the game as completed in preferences
 * when it starts.
 */
using UnityEngine;

public class SetCompletedPagelet : FContainerPagelet
{
	public SetCompletedPagelet()
		: base(UIConstants.STYLE) {
	}

	public override float GetWidth() {
		return 1f;
	}

	public override float GetHeight() {
		return 1f;
	}

	public override void Start() {
		Preferences.SetCompleted(true);
	}
}

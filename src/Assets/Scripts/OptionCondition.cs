/**
 * A condition on the state of the player and the story that decides whether
 * an option is offered.
 */
public interface OptionCondition {
	/// <summary>
	/// Returns true when the option should be offered, judged from the bookmark.
	/// </summary>
	bool IsMet(Bookmark bookmark);
}

/**
 * Description: True if the player has more mindpoints than
 * the specified limit.
 */
public class MindMoreThanOptionCondition : OptionCondition {
	protected int limit;

	public MindMoreThanOptionCondition(int limit) {
		this.limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Compares current mind points, not a maximum; equal to the limit fails.
		return (bookmark.GetCurrentMindPoints() > limit);
	}
}

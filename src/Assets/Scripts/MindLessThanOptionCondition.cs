/**
 * Description: True if the player has less mindpoints than
 * the specified limit.
 */
public class MindLessThanOptionCondition : OptionCondition {
	protected int limit;

	public MindLessThanOptionCondition(int limit) {
		this.limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Compares current mind points, not a maximum; equal to the limit fails.
		return (bookmark.GetCurrentMindPoints() < limit);
	}
}

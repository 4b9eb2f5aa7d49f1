/**
 * Description: True if the player has less cash than
 * the specified limit.
 */
public class CashLessThanOptionCondition : OptionCondition {
	protected int limit;

	public CashLessThanOptionCondition(int limit) {
		this.limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Strict comparison: cash exactly equal to the limit does not meet this.
		return (bookmark.GetCash() < limit);
	}
}

/**
 * Description: True if the player has more cash than
 * the specified limit.
 */
public class CashMoreThanOptionCondition : OptionCondition {
	protected int limit;

	public CashMoreThanOptionCondition(int limit) {
		this.limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Strict comparison: cash exactly equal to the limit does not meet this.
		return (bookmark.GetCash() > limit);
	}
}

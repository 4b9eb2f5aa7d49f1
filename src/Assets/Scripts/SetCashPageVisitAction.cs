/**
 * Sets the amount of cash the player has.
 */
public class SetCashPageVisitAction : PageVisitAction {

	protected int _amount;

	public SetCashPageVisitAction(int amount) {
		_amount = amount;
	}

	public void PerformAction(Bookmark bookmark) {
		// Replaces the cash amount outright rather than adding to it.
		bookmark.SetCash(_amount);
	}

}

/**
 * Description: True if the specified flag is not set.
 */
public class FlagNotSetOptionCondition : OptionCondition {
	protected string flag;

	public FlagNotSetOptionCondition(string flag) {
		this.flag = flag;
	}

	public bool IsMet(Bookmark bookmark) {
		// Exact negation of FlagSetOptionCondition for the same flag name.
		return (!bookmark.IsFlagged(flag));
	}
}

/**
 * Description: True if the specified flag is set.
 */
public class FlagSetOptionCondition : OptionCondition {
	protected string flag;

	public FlagSetOptionCondition(string flag) {
		this.flag = flag;
	}

	public bool IsMet(Bookmark bookmark) {
		// Exact negation of FlagNotSetOptionCondition for the same flag name.
		return bookmark.IsFlagged(flag);
	}
}

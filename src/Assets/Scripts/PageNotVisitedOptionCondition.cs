/**
 * Description: True if the player has not visited the specified page.
 */
public class PageNotVisitedOptionCondition : OptionCondition {
	protected string pageId;

	public PageNotVisitedOptionCondition(string pageId) {
		this.pageId = pageId;
	}

	public bool IsMet(Bookmark bookmark) {
		// Exact negation of PageVisitedOptionCondition for the same page id.
		return (!bookmark.IsPageVisited(pageId));
	}
}

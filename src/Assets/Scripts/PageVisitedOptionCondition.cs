/**
 * Description: True if the player has visited the specified page.
 */
public class PageVisitedOptionCondition : OptionCondition {
	protected string pageId;

	public PageVisitedOptionCondition(string pageId) {
		this.pageId = pageId;
	}
	
	public bool IsMet(Bookmark bookmark) {
		// Exact negation of PageNotVisitedOptionCondition for the same page id.
		return bookmark.IsPageVisited(pageId);
	}
}

/**
 * Something that happens to the player or the story when a page is visited.
 */
public interface PageVisitAction {
	/// <summary>
	/// Changes are made to the bookmark passed in.
	/// </summary>
	void PerformAction(Bookmark bookmark);
}

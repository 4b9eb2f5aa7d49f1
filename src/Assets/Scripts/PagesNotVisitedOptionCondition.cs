using System.Collections.Generic;

/**
 * Description: True if the player has not visited any of the specified pages.
 */
public class PagesNotVisitedOptionCondition : OptionCondition {
	protected List<string> pageIdList;

	public PagesNotVisitedOptionCondition(params string[] pagesIds) {
		pageIdList = new List<string>();
		
		for (int i = 0; i < pagesIds.Length; i++) {
			pageIdList.Add (pagesIds[i]);
		}
	}
	
	/// <summary>
	/// True only if none were visited; an empty id list always meets this.
	/// </summary>
	public bool IsMet(Bookmark bookmark) {
		bool met = true;
		for (int i = 0; i < pageIdList.Count; i++) {
			// A single visited page fails the whole condition.
			if (bookmark.IsPageVisited(pageIdList[i])) {
				met = false;
				break;
			}
		}
		
		return met;
	}
}

/*
 * Achievement with a combined check: the "completionist" counter must be at least 100, pages
 * "1143", "1137" and "2095" must have been visited, and the current page must be "2147".
 */
using System;

public class CompletionistAchievement : Achievement
{
	public CompletionistAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "comp";
 	}
 	
 	public string GetName()
 	{
 		return "Completionist";
 	}
 	
 	public string GetDescription()
 	{
 		return "Read the vast majority of pages in\n'The Eighth Continent' in a single playthrough.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "book";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// Calling Equals on the literal keeps this test from throwing if the current page id is
 		// null.
 		if ( bookmark.GetCounter("completionist") >= 100 
 			&& bookmark.IsPageVisited("1143")
 			&& bookmark.IsPageVisited("1137")
 			&& bookmark.IsPageVisited("2095")
 			&& "2147".Equals(bookmark.GetCurrentPageId()) ) return true;
 			
 		return false;
 	}
}

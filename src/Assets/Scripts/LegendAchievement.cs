/*
 * Achievement that unlocks while the current page id is "2138". Its id "legend" differs from its
 * display name, and lookups use the id.
 */
using System;

public class LegendAchievement : Achievement
{
	public LegendAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "legend";
 	}
 	
 	public string GetName()
 	{
 		return "Fort Locks";
 	}
 	
 	public string GetDescription()
 	{
 		return "Become 'Legend of the Tradestation'.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "tradestation";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("2138") ) return true;
 		return false;
 	}
}

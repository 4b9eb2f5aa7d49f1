/*
 * Defines an achievement whose unlock check passes only while the bookmark's current page id is
 * "2147". The other getters return fixed display strings and an icon element name.
 */
using System;

public class AllPointsNorthAchievement : Achievement {
 
 	public AllPointsNorthAchievement () 
 	{
 	
 	}
 	
 	public string GetId()
 	{
 		return "all";
 	}
 	
 	public string GetName()
 	{
 		return "All Points North";
 	}
 	
 	public string GetDescription()
 	{
 		return "Complete 'The Eighth Continent'.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "trike";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("2147") ) return true;
 		return false;
 	}
}

/*
 * Achievement that combines the current page with the playthrough's history. It passes only on
 * page "1074", only while the "steal_from_slayne" counter is zero, and only if neither page "785"
 * nor page "1139" was ever visited.
 */
using System;

public class BeyondReproachAchievement : Achievement
{
	public BeyondReproachAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "bey";
 	}
 	
 	public string GetName()
 	{
 		return "Beyond Reproach";
 	}
 	
 	public string GetDescription()
 	{
 		return "Be completely honest in your dealings with\nTitus Slayne.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "safe";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("1074") && bookmark.GetCounter("steal_from_slayne")==0
 			&& !bookmark.IsPageVisited("785") && !bookmark.IsPageVisited("1139") ) 
 			return true;
 			
 		return false;
 	}
}

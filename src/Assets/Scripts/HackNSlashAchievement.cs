/*
 * Achievement that unlocks only while the bookmark's current page id is "993". Its other members
 * return a fixed id, name, description and icon.
 */
using System;

public class HackNSlashAchievement : Achievement
{
	public HackNSlashAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "hacknslash";
 	}
 	
 	public string GetName()
 	{
 		return "Hack'n'Slash";
 	}
 	
 	public string GetDescription()
 	{
 		return "Fend off the insects and get past the Barrier.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "crane_fly";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("993") ) return true;
 		return false;
 	}
}

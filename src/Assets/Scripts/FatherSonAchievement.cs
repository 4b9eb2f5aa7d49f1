/*
 * Achievement that unlocks while the current page id is either "1192" or "1199"; reaching either
 * page is enough. Its other members return fixed display values.
 */
using System;

public class FatherSonAchievement : Achievement
{
	public FatherSonAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "father";
 	}
 	
 	public string GetName()
 	{
 		return "Might Father Like Son";
 	}
 	
 	public string GetDescription()
 	{
 		return "Reunite a father with his son.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "note_to_self";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("1192") || bookmark.GetCurrentPageId().Equals("1199") ) return true;
 		return false;
 	}
}

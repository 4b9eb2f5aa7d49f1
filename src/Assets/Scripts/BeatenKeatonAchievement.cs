/*
 * Achievement that unlocks only while the current page id equals "056", so the check passes only
 * if it runs while that page is current. Its other members return fixed display values.
 */
using System;

public class BeatenKeatonAchievement : Achievement
{
	public BeatenKeatonAchievement()
	{
	}
	
	public string GetId()
 	{
 		return "keat";
 	}
 	
 	public string GetName()
 	{
 		return "Beaten Keaton";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win your first bout of fisticuffs!";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "keaton";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("056") ) return true;
 		return false;
 	}
}

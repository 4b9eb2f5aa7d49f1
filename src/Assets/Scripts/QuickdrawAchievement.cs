/*
 * Achievement "quick" unlocks once the bookmark's hacks-won counter is above zero, so one won
 * hacking game is enough.
 */
using System;

public class QuickdrawAchievement : Achievement
{
	public QuickdrawAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "quick";
 	}
 	
 	public string GetName()
 	{
 		return "Quickdraw";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win your first Hacking game.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "lightning";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCounter(EighthContinentBookmark.COUNTER_HACKS_WON) > 0 ) return true;
 		return false;
 	}
}

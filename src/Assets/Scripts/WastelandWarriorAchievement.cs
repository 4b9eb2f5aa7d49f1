/*
 * Achievement "war" unlocks from the bookmark's fights-won counter.
 */
using System;

public class WastelandWarriorAchievement : Achievement
{
	public WastelandWarriorAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "war";
 	}
 	
 	public string GetName()
 	{
 		return "Wasteland Warrior";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win ten fights.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "fight_stencil";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// "> 9" on an integer counter means ten or more fights won; exactly 9 stays locked.
 		if ( bookmark.GetCounter(EighthContinentBookmark.COUNTER_FIGHTS_WON) > 9 ) return true;
 		return false;
 	}
}

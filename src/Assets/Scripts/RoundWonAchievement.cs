/*
 * Achievement "round" checks three win counters kept by the bookmark.
 */
using System;

public class RoundWonAchievement : Achievement
{
	public RoundWonAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "round";
 	}
 	
 	public string GetName()
 	{
 		return "Round Won";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win a fight, a Hacking game and a Scavenging game.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "combat_card_background";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// All three counters must be above zero; for example 3 fights, 1 hack and 0 scavenges
 		// stays locked.
 		if ( bookmark.GetCounter(EighthContinentBookmark.COUNTER_FIGHTS_WON) > 0
 			&& bookmark.GetCounter(EighthContinentBookmark.COUNTER_HACKS_WON) > 0
 			&& bookmark.GetCounter(EighthContinentBookmark.COUNTER_SCAVENGES_WON) > 0 ) return true;
 		return false;
 	}
}

/*
 * Achievement "scav" unlocks from the bookmark's scavenges-won counter.
 */
using System;

public class ScavengeSpecialistAchievement : Achievement
{
	public ScavengeSpecialistAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "scav";
 	}
 	
 	public string GetName()
 	{
 		return "Scavenge Specialist";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win ten Scavenging games.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "minigame_holder";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// "> 9" on an integer counter means ten or more wins; exactly 9 stays locked.
 		if ( bookmark.GetCounter(EighthContinentBookmark.COUNTER_SCAVENGES_WON) > 9 ) return true;
 		return false;
 	}
}

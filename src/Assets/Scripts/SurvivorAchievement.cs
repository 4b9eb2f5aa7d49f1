/*
 * Achievement "surv" unlocks when the bookmark shows exactly one body point.
 */
using System;

public class SurvivorAchievement : Achievement
{
	public SurvivorAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "surv";
 	}
 	
 	public string GetName()
 	{
 		return "Survivor";
 	}
 	
 	public string GetDescription()
 	{
 		return "Cling on to life with a single body point left.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "health_vial";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// The dead-flag check keeps a bookmark flagged dead from unlocking it, even at one body
 		// point.
 		if ( bookmark.GetCurrentBodyPoints() == 1 
 			&& !bookmark.IsFlagged(EighthContinentBookmark.FLAG_DEAD) ) return true;
 		return false;
 	}
}

/*
 * Achievement that unlocks only while the bookmark's current page id is "038". Like the other
 * achievements, it returns a fixed id, name, description and icon element name.
 */
using System;

public class BreatheEasyAchievement : Achievement
{
	public BreatheEasyAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "breathe";
 	}
 	
 	public string GetName()
 	{
 		return "Breathe Easy";
 	}
 	
 	public string GetDescription()
 	{
 		return "Save your Mum using her asthma inhaler.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "inhaler";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCurrentPageId().Equals("038") ) return true;
 		return false;
 	}
}

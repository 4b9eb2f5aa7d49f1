/*
 * Achievement that checks the bookmark's deck rather than its pages: it unlocks once the deck
 * contains "attack_the_back_mystery". Its other members return fixed display values.
 */
using System;

public class CentrepieceAchievement : Achievement
{
	public CentrepieceAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "centre";
 	}
 	
 	public string GetName()
 	{
 		return "Centrepiece";
 	}
 	
 	public string GetDescription()
 	{
 		return "Find the best Creature Specific combat card.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "attack_the_back";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.deck.Contains("attack_the_back_mystery") ) return true;
 		return false;
 	}
}

/*
 * Achievement that unlocks once the inventory contains all three item ids from
 * EighthContinentInventoryItemFactory: earwig brain, earwig pincer and shed skin. The current page
 * does not matter.
 */
using System;

public class EntomologistAchievement : Achievement
{
	public EntomologistAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "ent";
 	}
 	
 	public string GetName()
 	{
 		return "Entomologist";
 	}
 	
 	public string GetDescription()
 	{
 		return "Acquire the tail, skin and brain of a creature.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "biology_page";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN) 
 			&& bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)
 			&& bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN) ) return true;
 		return false;
 	}
}

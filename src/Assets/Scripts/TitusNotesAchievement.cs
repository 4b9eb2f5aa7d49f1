/*
 * Achievement "titus", shown as "Paper Trail", unlocks only when the bookmark's inventory holds
 * all three named item ids.
 */
using System;

public class TitusNotesAchievement : Achievement
{
	public TitusNotesAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "titus";
 	}
 	
 	public string GetName()
 	{
 		return "Paper Trail";
 	}
 	
 	public string GetDescription()
 	{
 		// The \n splits the description into two lines.
 		return "Hold the business card and the directions of\nTitus Slayne, and the note addressed to him.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "titus_slayne_card";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		// Each check asks GetInventory again, and missing any one of the card, the directions or
 		// the note keeps it locked.
 		if ( bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD )
 			&& bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_DIRECTIONS )
 			&& bookmark.GetInventory().Contains( EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE ) ) return true;
 		return false;
 	}
}

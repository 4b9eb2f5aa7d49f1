/// <summary>
/// Achievement that unlocks when the inventory holds more than two first aid kits, that is at least
/// three. The kits are counted by the item id from EighthContinentInventoryItemFactory.
/// </summary>
public class DoctorAchievement : Achievement
{
	public DoctorAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "doc";
 	}
 	
 	public string GetName()
 	{
 		return "Trust Me, I'm a Doctor";
 	}
 	
 	public string GetDescription()
 	{
 		return "Have three first aid kits in your inventory.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "first_aid";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetInventory().GetItemCount( EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT ) > 2 ) return true;
 		return false;
 	}
}

/// <summary>
/// Condition met when the bookmark's inventory holds at least one item with the given id; counts
/// above one make no difference.
/// </summary>
public class InventoryItemPresentOptionCondition : OptionCondition {
	protected string inventoryItemId;
	
	public InventoryItemPresentOptionCondition(string inventoryItemId) {
		this.inventoryItemId = inventoryItemId;	
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	OPTIONCONDITION IMPLEMENTATION
	//////////////////////////////////////////////////////////////////////////////
	public bool IsMet(Bookmark bookmark) {
		return bookmark.GetInventory().Contains(inventoryItemId);	
	}
}

/// <summary>
/// Condition met only when the bookmark's inventory holds no item with the given id; any count of
/// one or more makes IsMet false.
/// </summary>
public class InventoryItemMissingOptionCondition : OptionCondition {
	protected string inventoryItemId;
	
	public InventoryItemMissingOptionCondition(string inventoryItemId) {
		this.inventoryItemId = inventoryItemId;	
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	OPTIONCONDITION IMPLEMENTATION
	//////////////////////////////////////////////////////////////////////////////
	public bool IsMet(Bookmark bookmark) {
		return !bookmark.GetInventory().Contains(inventoryItemId);	
	}
}

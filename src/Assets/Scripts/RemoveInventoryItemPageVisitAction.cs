/**
 * Removes item(s) from the inventory.
 */
public class RemoveInventoryItemPageVisitAction : PageVisitAction {
	
	protected string itemId;
	protected int count;
	
	/// <summary>
	/// Defaults to removing a single item.
	/// </summary>
	public RemoveInventoryItemPageVisitAction(string inventoryItemId) : this(inventoryItemId, 1) {
	}

	public RemoveInventoryItemPageVisitAction(string inventoryItemId, int count) {
		itemId = inventoryItemId;
		this.count = count;
	}

	/// <summary>
	/// Calls RemoveItem once per count; a count of zero or less removes nothing.
	/// </summary>
	public void PerformAction(Bookmark bookmark) {
		for (int i = 0; i < this.count; i++) {
			bookmark.GetInventory().RemoveItem(itemId);
		}
	}
}

/**
 * Creates inventory items from their ids.
 */
public interface InventoryItemFactory {
	/// <summary>
	/// Builds the whole item from its id alone, so only the id needs to be stored.
	/// </summary>
	InventoryItem Create(string itemId);
}

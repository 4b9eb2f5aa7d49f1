public class AddInventoryItemPageVisitAction : PageVisitAction
{
	protected string itemId;
	protected int count = 1;

	public AddInventoryItemPageVisitAction(string inventoryItemId)
	{
		this.itemId = inventoryItemId;
	}

	public AddInventoryItemPageVisitAction(string inventoryItemId, int count)
	{
		this.itemId = inventoryItemId;
		this.count = count;
	}

	public void PerformAction(Bookmark bookmark)
	{
		// Adds the item count times, one call each, but the animation below plays only once
		// whatever the count.
		for (int i = 0; i < this.count; i++)
		{
			bookmark.GetInventory().AddItem(this.itemId);
		}
		InventoryItemAddedAnimationEffectManager.INSTANCE.AddInventoryItemEffect(EighthContinentInventoryItemFactory.GetInstance(this.itemId), 0f, 0f, 0.5f);
	}
}

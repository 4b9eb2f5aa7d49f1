/*
 * Stores the inventory in PlayerPrefs as two parallel lists under a caller-given key prefix: item
 * ids and per-slot counts. Save takes the counts from _slotList in id order. Load clears both
 * lists, reads them back and rebuilds one slot per id through the item factory.
 */
using System.Collections.Generic;

public class EighthContinentInventory : Inventory
{
	public EighthContinentInventory()
	{
		_inventoryItemFactory = new EighthContinentInventoryItemFactory ();
	}
	
	public override void Save(string keyPrefix)
	{
		// Itteratre getting just the ids and counts.
		List<int> itemCountList = new List<int>();
		for(int i=0; i<_itemIdList.Count; i++)
		{
			itemCountList.Add (_slotList[i].itemCount);
		}
		
		// Serialize those arrays.
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix,"itemIdList",_itemIdList );
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix,"itemCountList",itemCountList );
		
	}
	
	public override void Load(string keyPrefix)
	{
		// Clear items.
		_itemIdList.Clear();
		_slotList.Clear();
		List<int> itemCountList = new List<int>();
		
		// Keep a list of ids and counts
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix,"itemIdList", _itemIdList);
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix,"itemCountList", itemCountList);
		
		for(int i=0; i<_itemIdList.Count; i++)
		{
			// An id with no matching factory method gives a slot whose item is null, and a count
			// must exist at the same index i.
			InventoryItem item = _inventoryItemFactory.Create( _itemIdList[i] );
			
			InventorySlot slot = new InventorySlot();
			slot.item = item;
			slot.itemCount = itemCountList[i];
			
			_slotList.Add( slot );
		}
	}
}

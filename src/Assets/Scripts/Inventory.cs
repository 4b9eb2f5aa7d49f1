using System;
using System.Collections.Generic;

/**
 * A structure that holds a number of items. Inventories can be serialized using
 * PlayerPrefs.
 */
public class Inventory : PlayerPrefsSerializable {
	//////////////////////////////////////////////////////////////////////////////
	// FIELDS
	//////////////////////////////////////////////////////////////////////////////
	protected InventoryItemFactory _inventoryItemFactory;
	/// <summary>
	/// _itemIdList and _slotList are parallel. The id at index i belongs to the slot at index i, so
	/// every add and remove must touch both lists at the same index.
	/// </summary>
	protected List<string> _itemIdList;
	protected List<InventorySlot> _slotList;
	
	//////////////////////////////////////////////////////////////////////////////
	// CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	public Inventory() {
		_itemIdList = new List<string>();
		_slotList = new List<InventorySlot>();
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	GETTERS / SETTERS
	//////////////////////////////////////////////////////////////////////////////
	public InventoryItemFactory GetInventoryItemFactory() {
		return _inventoryItemFactory;
	}
	
	public void SetInventoryItemFactory(InventoryItemFactory inventoryItemFactory) {
		_inventoryItemFactory = inventoryItemFactory;	
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	METHODS
	//////////////////////////////////////////////////////////////////////////////
	/**
	 * @return true if at least one instance of an item with the specified item
	 * 		id exists in this inventory. false if no items with id itemId
	 * 		exist in this inventory.
	 */
	public virtual bool Contains(string itemId) {
		// Only the id list is checked. Slot counts are not consulted.
		return _itemIdList.Contains(itemId);
	}	// Contains
	
	/**
	 * Retrieves the number of times the specified item appears in this inventory.
	 *
	 * @return the number of item's for a given itemId in this inventory. Returns
	 * 		0 if no items exist in this inventory with itemId.
	 */
	public virtual int GetItemCount(string itemId) {
		int count = 0;
		// Only the first slot with this id is read. Non-stackable items get one slot each with
		// count 1.
		int index = _itemIdList.IndexOf(itemId);
		if (index != -1) {
			count = _slotList[index].itemCount;
		}
		return count;
	}	// GetItemCount
	
	/**
	 * Creates an item using this inventory's inventory item factory and adds 
	 * it to this inventory.
	 *
	 * @return false if the item type could not be added because the 
	 * 		InventoryItemFactory has not been initialized or because the
	 * 		InventoryItemFactory could not produce an item with the specified id.
	 * 		Returns true otherwise.
	 */
	public virtual bool AddItem(string itemId) {
		// Without a factory nothing is added and false is returned.
		if (_inventoryItemFactory == null) {
			return false;
		}
		InventoryItem item = _inventoryItemFactory.Create(itemId);
		// A null from the factory means it produced no item for this id. The inventory is left
		// unchanged.
		if (item == null) {
			return false;	
		}
		AddItem(item);
		return true;
	}
	
	public virtual void AddItem(InventoryItem item) {
		bool wasAdded = false;
		// A stackable item already held bumps its first slot's count. Any other item gets a fresh
		// slot.
		if (item.isStackable) {
			int index = _itemIdList.IndexOf(item.id);
			if (index != -1) {
				InventorySlot slot = _slotList[index];
				slot.itemCount = slot.itemCount + 1;
			}
			else {
				wasAdded = true;
			}
		}	// if stackable
		else {
			wasAdded = true;
		}
		
		if (wasAdded) {
			InventorySlot slot = new InventorySlot();
			slot.item = item;
			slot.itemCount = 1;
			// Appending to both lists together keeps the id and slot at the same index.
			_itemIdList.Add(item.id);
			_slotList.Add(slot);
		}
	}
	
	/**
	 * Removes the specified item from this inventory. If there are more than one 
	 * instances of the specified item, only decrements its count in this 
	 * inventory.
	 *
	 * @return false if there are no instances of the specified item in this
	 * 		inventory. Returns true if an item count was decremented or the item
	 * 		was completely removed from this inventory.
	 */
	public virtual bool RemoveItem(string itemId) {
		// Only the first slot with this id is affected.
		int index = _itemIdList.IndexOf(itemId);
		if (index != -1) {
			InventorySlot slot = _slotList[index];
			int count = slot.itemCount;
			
			// If only one occurance of item, remove item id from item id
			// list and remove slot from slot list.
			if (count == 1) {
				// The last instance removes the entry from both lists at the same index.
				_itemIdList.RemoveAt(index);
				_slotList.RemoveAt(index);	
			}
			// If more than one instance of the item remains in this inventory, 
			// only decrement the item count within slot.
			else if (count > 1) {
				slot.itemCount = count - 1;
			}

			// If 0 of these items existed in this inventory prior to this remove
			// operation, return false. We cannot remove from an inventory that
			// doesn't conatin any items.
			else {
				// A slot whose count is 0 or less is left as is and reports nothing removed.
				return false;
			}
			return true;
		}
		return false;
	}

	public void RemoveItem(InventoryItem item) {
		// Removes by id, not by instance, so any item sharing the id may be the one taken. The
		// result is dropped.
		RemoveItem(item.id);	
	}
	
	/**
	 * Retrieves the list of each of the inventory slots in this inventory.
	 */
	public List<InventorySlot> GetInventorySlotList() {
		// Returns the inventory's own list. Changes made through it alter the inventory and bypass
		// the parallel id list.
		return _slotList;	
	}
	
	/**
	 * Retrieves the number of different item slots that exist in this inventory.
	 */
	public int GetSlotCount() {
		return _slotList.Count;	
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	IPREFERENCESERIALIZABLE IMPLEMENTATION
	//////////////////////////////////////////////////////////////////////////////
	public virtual void Save(string keyPrefix) {
		// Keys combine keyPrefix with these names. Load must be given the same prefix to read them
		// back.
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "itemIdList", _itemIdList);
		PlayerPrefsSerializationUtils.SaveSerializableList(keyPrefix, "slotList", _slotList);
	}
	
	public virtual void Load(string keyPrefix) {
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "itemIdList", _itemIdList);
		// The slot type is found by its bare name. Type.GetType returns null if InventorySlot is
		// renamed or put in a namespace.
		PlayerPrefsSerializationUtils.LoadSerializableList(keyPrefix, "slotList", Type.GetType("InventorySlot"), _slotList);
	}
}

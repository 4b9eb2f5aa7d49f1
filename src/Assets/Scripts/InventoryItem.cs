/**
 * Models an item that can be held in an inventory. In order to be useful,
 * an item should be added to an inventory. While this class can be used
 * with PlayerPrefs for serialization, inventories use a factory to produce
 * inventory items that using item id to encode less information.
 */
public class InventoryItem : PlayerPrefsSerializable {
	//////////////////////////////////////////////////////////////////////////////
	//	FIELDS
	//////////////////////////////////////////////////////////////////////////////
	protected string _id;
	protected string _name;
	protected string _description;
	/// <summary>
	/// Read by Inventory.AddItem: a stackable item whose id is already held only raises that slot's
	/// count, while a non-stackable item always gets a new slot even if its id repeats.
	/// </summary>
	protected bool _isStackable;
	protected bool _isConsumable;
	/// <summary>
	/// Both effects are plain signed ints stored as given; nothing in this class applies or limits
	/// them.
	/// </summary>
	protected int _bodyPointEffect;
	protected int _mindPointEffect;
	/// <summary>
	/// These reference strings are only stored and serialized here; nothing in this class resolves
	/// them.
	/// </summary>
	protected string _iconReference;
	protected string _infoContentReference;
	/// <summary>
	/// A whole number of cents, e.g. 150 stands for 1.50, so fractional cents cannot be held.
	/// </summary>
	protected int _cashValue;
	//////////////////////////////////////////////////////////////////////////////
	//	CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	public InventoryItem() {
	}
	//////////////////////////////////////////////////////////////////////////////
	//	GETTERS / SETTERS
	//////////////////////////////////////////////////////////////////////////////
	public string id {
		// Inventory copies this id into a list parallel to its slots when the item is added and
		// finds slots by that copy, so changing the id later does not move the item's slot.
		get { return _id; }
		set { _id = value; }
	}
	
	public string name {
		get { return _name; }
		set { _name = value; }
	}
	
	public string description {
		get { return _description; }
		set { _description = value; }
	}
	
	public bool isStackable {
		get { return _isStackable; }
		set { _isStackable = value; }
	}	// isStackable
	
	public bool isConsumable {
		get { return _isConsumable; }
		set { _isConsumable = value; }
	}	// isConsumable
	
	public int bodyPointEffect {
		get { return _bodyPointEffect; }
		set { _bodyPointEffect = value; }
	}	// bodyPointEffect
	
	public int mindPointEffect {
		get { return _mindPointEffect; }
		set { _mindPointEffect = value; }
	}	// mindPointEffect
	
	public string iconReference {
		get { return _iconReference; }
		set { _iconReference = value; }
	}	// iconReference
	
	public string infoContentReference {
		get { return _infoContentReference; }
		set { _infoContentReference = value; }
	}	// infoContentReference
	
	/**
	 * @return the amount of money, in cents, that this item is worth.
	 */
	public int cashValue {
		get { return _cashValue; }
		set { _cashValue = value; }
	}
	
	/// <summary>
	/// Each field is written under keyPrefix with its own key name; Load reads the same names back,
	/// so the key strings in both methods must stay in step.
	/// </summary>
	public void Save(string keyPrefix) {	
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "id", _id);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "name", _name);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "description", _description);
		PlayerPrefsSerializationUtils.SaveBoolean(keyPrefix, "isStackable", _isStackable);
		PlayerPrefsSerializationUtils.SaveBoolean(keyPrefix, "isConsumable", _isConsumable);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "bodyPointEffect", _bodyPointEffect);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "mindPointEffect", _mindPointEffect);	
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "iconReference", _iconReference);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "infoContentReference", _infoContentReference);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "cashValue", _cashValue);
	}
	
	/// <summary>
	/// Booleans fall back to false when their key is absent, so an item saved without isStackable
	/// loads as non-stackable; strings and ints take whatever the load helpers return.
	/// </summary>
	public void Load(string keyPrefix) {
		_id = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "id");
		_name = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "name");
		_description = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "description");
		_isStackable = PlayerPrefsSerializationUtils.LoadBoolean(keyPrefix, "isStackable", false);
		_isConsumable = PlayerPrefsSerializationUtils.LoadBoolean(keyPrefix, "isConsumable", false);
		_bodyPointEffect = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "bodyPointEffect");
		_mindPointEffect = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "mindPointEffect");
		_iconReference = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "iconReference");
		_infoContentReference = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "infoContentReference");
		_cashValue = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "cashValue");
	}
}

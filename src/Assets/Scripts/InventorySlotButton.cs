/*
 * Draws one inventory slot as a toggleable button: the item's icon fitted into a 56-unit square,
 * plus an optional count label. Releasing the button asks the owning inventory page to select this
 * slot, or to clear the selection if it is already selected. The page then sets isSelected on
 * every button.
 */
using UnityEngine;

public class InventorySlotButton : ChangeElementButton {
  protected PdaInventoryPageSizedFContainer parent;
  protected InventorySlot _inventorySlot;
  protected bool _isSelected;

  protected FSprite iconSprite;
  protected FLabel countLabel;
  protected bool _showOneCount;
  
  public InventorySlotButton(PdaInventoryPageSizedFContainer parent,
      InventorySlot inventorySlot,
      bool showOneCount = false) : base("pda_inventory_item", "pda_inventory_item_selected") {
    this.parent = parent;
    _inventorySlot = inventorySlot;
    _showOneCount = showOneCount;
    
    CreateAndAddChildren();
    
    SignalRelease += HandleSignalRelease;
  }

  public InventorySlot inventorySlot {
    get {
      return _inventorySlot;
    }
    // The old icon and label are removed before rebuilding, so a replaced slot never leaves a
    // second icon behind. The inventory page relies on this to refresh a count after an item is
    // used.
    set {
      _inventorySlot = value;
      
      iconSprite.RemoveFromContainer();
      if (countLabel != null) {
        countLabel.RemoveFromContainer();
      }
      
      CreateAndAddChildren();
    }
  }

  public bool isSelected {
    get {
      return _isSelected;
    }
    set {
      _isSelected = value;
      if (_isSelected) {
        UpdateDisplayPressed();
      } else {
        UpdateDisplayNormal();
      }
    }
  }

  protected void CreateAndAddChildren() {
    iconSprite = new FSprite(inventorySlot.item.iconReference);
    // Taking the smaller ratio fits the icon inside 56x56 without distortion. For example, a
    // 112x56 source gives 0.5 and 1, so it is drawn at 0.5, which is 56x28.
    float scaleX = 56f / iconSprite.element.sourceSize.x;
    float scaleY = 56f / iconSprite.element.sourceSize.y;
    iconSprite.scale = Mathf.Min(scaleX, scaleY);
    AddChild(iconSprite);
    
    // A count of 1 is hidden unless showOneCount is set, as it is for the cash slot; any other
    // count, 0 included, is shown.
    if (inventorySlot.itemCount != 1 || _showOneCount) {
      countLabel = new FLabel(
          UIConstants.PDA_STYLE.fontNameBold,
          "" + inventorySlot.itemCount);
      countLabel.anchorX = 1f;
      countLabel.x = 25f;
      countLabel.y = -20f;
      countLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.5f;
      AddChild(countLabel);      
    }
  }

  protected void HandleSignalRelease(Button button) {
    if (_isSelected) {
      parent.SetSelectedInventorySlot(null);
    } else {
      parent.SetSelectedInventorySlot(inventorySlot);
    }
  }
}

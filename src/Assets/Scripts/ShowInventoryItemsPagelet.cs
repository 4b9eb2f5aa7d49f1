/*
 * Draws a horizontal row of inventory item icons from the "items" parameter, each with an optional
 * text label. Parsing the parameter sets the width to 12 plus 128 per item, with a height of 140.
 * Start then creates each item through the factory and places the icons left to right in 128-point
 * cells, so "items" must be set before Start.
 */
using System;
using UnityEngine;

public class ShowInventoryItemsPagelet : FContainerPagelet
{
	protected string[] itemNames;
	protected string[] itemLabels;
	/// <summary>
	/// These initialisers use the static fields below, which are assigned before any instance is
	/// built, so the width starts at 12 and the height at 140.
	/// </summary>
	protected float naturalWidth = 2 * MARGIN;
	protected float naturalHeight = INVENTORY_ITEM_HEIGHT + 2 * MARGIN;

	public ShowInventoryItemsPagelet()
		: base(UIConstants.STYLE) {
	}

	protected static float INVENTORY_ITEM_WIDTH = 128;
	protected static float INVENTORY_ITEM_HEIGHT = 128;
	protected static float MARGIN = 6;
	protected static char[] ITEM_SEPARATORS = new char[] { ';' };
	protected static char[] ITEM_LABEL_SEPARATORS = new char[] { ',' };

	public override void SetConfigParameter(string name, string value) {
		base.SetConfigParameter(name, value);
		if("items".Equals(name)) {
			// The format is name,label;name,label with the label optional. "sword,2;key" gives the
			// names sword and key, with labels "2" and empty; anything after a second comma is
			// dropped.
			string[] items = value.Split(ITEM_SEPARATORS);
			itemNames = new string[items.Length];
			itemLabels = new string[items.Length];
			for(int i = 0; i < items.Length; i++) {
				string[] item = items[i].Split(ITEM_LABEL_SEPARATORS);
				itemNames[i] = item[0];
				if(item.Length > 1) {
					itemLabels[i] = item[1];
				}
				else {
					itemLabels[i] = string.Empty;
				}

				// Every listed item widens the pagelet, even one the factory later cannot create.
				naturalWidth += INVENTORY_ITEM_WIDTH;
			}
		}
	}

	public override float GetWidth() {
		return naturalWidth;
	}

	public override float GetHeight() {
		return naturalHeight;
	}

	public override void Start() {
		EighthContinentInventoryItemFactory inventoryItemFactory = new EighthContinentInventoryItemFactory();
		
		// The first cell's centre is 6 + 64 in from the left edge: with 3 items the width is 396
		// and the centres fall at -128, 0 and 128.
		float xPos = -naturalWidth / 2 + MARGIN + INVENTORY_ITEM_WIDTH / 2;
		
		for(int i = 0; i < itemNames.Length; i++) {
			InventoryItem inventoryItem = inventoryItemFactory.Create(itemNames[i]);
			// Items the factory cannot create are skipped without advancing xPos, so later icons
			// close up and the unused cells stay empty at the right.
			if(inventoryItem != null) {
				FSprite iconSprite = new FSprite(inventoryItem.iconReference);
				iconSprite.x = xPos;
				iconSprite.y = 0;
				// Fits each icon inside a 120-point square, keeping its aspect ratio, which leaves
				// at least 4 points of each 128-point cell spare on every side.
				float xScale = 120 / iconSprite.element.sourceSize.x;
				float yScale = 120 / iconSprite.element.sourceSize.y;
				iconSprite.scale = Mathf.Min(xScale, yScale);
				AddChild(iconSprite);
				
				if(itemLabels[i].Length > 0) {
					FLabel label = new FLabel(UIConstants.OUTLINE_FONT_NAME, itemLabels[i].ToString());
					// Labels sit at the icon's lower right, 40 right and 40 down from the cell
					// centre.
					label.x = xPos + 40;
					label.y = -40;
					label.scale = 0.8f;
					AddChild(label);
				}
				
				xPos += INVENTORY_ITEM_WIDTH;
			}
		}
	}

	public override void Stop() {}
}

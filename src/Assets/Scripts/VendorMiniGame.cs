/*
 * Runs a shop panel. SetConfigParameter turns the "buyItems" and "sellItems" strings into parallel
 * per-row lists, and Start then builds a header and one row of widgets for each entry. Releasing a
 * row moves an item or card between the shop and the current bookmark's inventory or deck, and
 * changes cash. Configuration must come before Start, because CreateAndAddChildren reads the lists
 * and _height to size and place everything. Only one of the buy and sell containers is attached at
 * a time. Each trade refreshes both pages, since cash and possession decide which rows on either
 * page are enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VendorMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface
{
	/// <summary>
	/// Stock sentinel. A row with this count is never decremented, and its stock label keeps the
	/// "*" text, drawn 5 units lower.
	/// </summary>
	protected const int INFINITE = -1;
	
	/// <summary>
	/// HandleSingleTouchBegan claims a touch only when its local position falls inside this rect,
	/// which starts as a default Rect.
	/// </summary>
	protected Rect _touchRect = new Rect();
	/// <summary>
	/// Only ever grows. Each item list raises it to at least ROW_HEIGHT * count + HEADER_HEIGHT, so
	/// 3 buy rows and 5 sell rows give 40 * 5 + 40 = 240.
	/// </summary>
	protected float _height = HEADER_HEIGHT;
	
	/// <summary>
	/// Config entries are separated by ';' and their fields by ',' as id,cost[,stock]. For example
	/// "a,10,3;b,50" yields two entries, the second with no stock field.
	/// </summary>
	protected static char[] ITEM_SEPARATORS = new char[] {';'};
	protected static char[] ITEM_ELEMENTS_SEPARATORS = new char[]{','};
	
	protected static float HEADER_HEIGHT = 40;
	protected static float ROW_HEIGHT = 40;
	
	/// <summary>
	/// Parallel buy lists: index i in every list describes the same row. The data lists are filled
	/// in SetConfigParameter and the widget lists in CreateAndAddChildren, in the same order.
	/// </summary>
	protected List<string> _buyItemIdList = new List<string>();
	protected List<object> _buyItemList = new List<object>();
	protected List<int> _buyItemCostList = new List<int>();
	protected List<int> _buyItemStockCountList = new List<int>();
	protected List<Button> _buyButtonList = new List<Button>();
	protected List<FLabel> _buyButtonNameLabelList = new List<FLabel>();
	protected List<FLabel> _buyButtonPriceLabelList = new List<FLabel>();
	protected List<FLabel> _buyButtonStockLabelList = new List<FLabel>();
	protected List<Button> _buyInfoButtonList = new List<Button>();
	
	/// <summary>
	/// Parallel sell lists, indexed like the buy lists and filled the same way.
	/// </summary>
	protected List<string> _sellItemIdList = new List<string>();
	protected List<object> _sellItemList = new List<object>();
	protected List<int> _sellItemCostList = new List<int>();
	protected List<int> _sellItemStockCountList = new List<int>();
	protected List<Button> _sellButtonList = new List<Button>();
	protected List<FLabel> _sellButtonNameLabelList = new List<FLabel>();
	protected List<FLabel> _sellButtonPriceLabelList = new List<FLabel>();
	protected List<FLabel> _sellButtonStockLabelList = new List<FLabel>();
	protected List<Button> _sellInfoButtonList = new List<Button>();
	
	/// <summary>
	/// True while _buyButtonContainer is the attached page. The header handlers check it so a
	/// repeated tap does nothing.
	/// </summary>
	protected bool _isShowingBuyPage = true;
	
	protected FSprite _headerSprite;
	
	protected FLabel _cashLabel;
	
	protected FContainer _buyButtonContainer;
	protected FContainer _sellButtonContainer;
	
	/// <summary>
	/// Built once in CreateAndAddChildren. An info release attaches it and the close button
	/// detaches it.
	/// </summary>
	protected FContainer _infoDialog;
	protected SinglePageBrowser _infoDialogBrowser;
	
	public override void HandleAddedToStage ()
	{
		base.HandleAddedToStage ();
		// Registers for single-touch callbacks. HandleRemovedFromStage unregisters, so a detached
		// panel receives none.
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	/// <summary>
	/// Fixed width. Row widgets are placed between x = -155 and x = 155 around the centre.
	/// </summary>
	public override float GetWidth ()
	{
		return 320f;
	}
	
	public override float GetHeight ()
	{
		return _height;
	}
	
	public override void SetConfigParameter (string configName, string configValue)
	{
		// Entries with fewer than two fields are skipped, including the empty piece left by a
		// trailing ';'.
		if("buyItems".Equals (configName))
		{
			string[] itemSplit = configValue.Split (ITEM_SEPARATORS);
			
			for(int i = 0; i < itemSplit.Length; ++i)
			{
				string[] itemDetails = itemSplit[i].Split (ITEM_ELEMENTS_SEPARATORS);
				
				if(itemDetails.Length > 1)
				{
					string id = itemDetails[0];
					object val = null;
					
					// The id is looked up as an inventory item first and then as a card. An id
					// matching neither is dropped before anything is added, so the parallel lists
					// stay the same length.
					InventoryItem item = EighthContinentInventoryItemFactory.GetInstance(id);
					if(item != null)
					{
						val = item;
					}
					else
					{
						EighthContinentCard card = EighthContinentCardFactory.GetInstance(id);
						if(card != null)
						{
							val = card;
						}
					}
					
					if(val != null)
					{
						_buyItemList.Add (val);
						_buyItemIdList.Add (itemDetails[0]);
						// The cost field must be integer text; int.Parse throws otherwise.
						_buyItemCostList.Add (int.Parse (itemDetails[1]));
						
						if(itemDetails.Length > 2)
						{
							// A third field of "u" or "U" marks a unique item. Its stock is 1 if
							// the player does not yet own it and 0 if they do, so an owned unique
							// item shows as disabled.
							if("u".Equals (itemDetails[2])
							   || "U".Equals (itemDetails[2]))
							{
								//how many of this unique item do the player have
								int num = 0;
								if(val is InventoryItem)
								{
									if(!EighthContinentBehaviour.INSTANCE.currentBookmark
									  .GetInventory().Contains (id))
									{
										num = 1;
									}
								}
								else if(val is EighthContinentCard)
								{
									if(!EighthContinentBehaviour.INSTANCE.currentBookmark
									  .deck.Contains (id))
									{
										num = 1;
									}
								}
								
								_buyItemStockCountList.Add (num);
							}
							else
							{
								//not unique stock count
								_buyItemStockCountList.Add (int.Parse (itemDetails[2]));
							}
						}
						else
						{
							// With no stock field the item is sold without limit.
							_buyItemStockCountList.Add (INFINITE);
						}
					}
				}
			}
			
			// Row count times row height plus the header. The height is only raised here, so the
			// longer of the two lists decides it.
			float newHeight = ROW_HEIGHT * _buyItemIdList.Count + HEADER_HEIGHT;
			if(newHeight > _height)
			{
				_height = newHeight;
			}
		}
		else if("sellItems".Equals (configName))
		{
			// Uses the same format as "buyItems", except the third field is always a number.
			string[] itemSplit = configValue.Split (ITEM_SEPARATORS);
			
			for(int i = 0; i < itemSplit.Length; ++i)
			{
				string[] itemDetails = itemSplit[i].Split (ITEM_ELEMENTS_SEPARATORS);
				
				if(itemDetails.Length > 1)
				{
					string id = itemDetails[0];
					object val = null;
					
					InventoryItem item = EighthContinentInventoryItemFactory.GetInstance(id);
					if(item != null)
					{
						val = item;
					}
					else
					{
						EighthContinentCard card = EighthContinentCardFactory.GetInstance(id);
						if(card != null)
						{
							val = card;
						}
					}
					
					if(val != null)
					{
						_sellItemList.Add (val);
						_sellItemIdList.Add (itemDetails[0]);
						_sellItemCostList.Add (int.Parse (itemDetails[1]));
						
						if(itemDetails.Length > 2)
						{
							_sellItemStockCountList.Add (int.Parse (itemDetails[2]));
						}
						else //how many of this item does the player have
						{
							// With no stock field, the stock is what the player holds. For a card
							// that is 1 or 0 depending on whether the deck contains the id; for an
							// inventory item it is its count.
							int num = -1;
							
							if(val is EighthContinentCard)
							{
								if(EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Contains (id))
								{
									num = 1;
								}
								else
								{
									num = 0;
								}
							}
							else if(val is InventoryItem)
							{
								num = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory()
									.GetItemCount (id);
							}
							
							_sellItemStockCountList.Add (num);
						}
					}
				}
			}
			
			float newHeight = ROW_HEIGHT * _sellItemIdList.Count + HEADER_HEIGHT;
			if(newHeight > _height)
			{
				_height = newHeight;
			}
		}
		else
		{
			// Any other parameter name is handled by the base class.
			base.SetConfigParameter (configName, configValue);
		}
	}
	
	public override void Start ()
	{
		// Builds every widget. This relies on SetConfigParameter having already filled the lists
		// and _height.
		CreateAndAddChildren();
	}
	
	protected void CreateAndAddChildren()
	{
		// Top row centre in a layout centred on the origin. With _height 240 the header sits at y
		// = 100 and the rows follow at 60, 20, -20, -60 and -100.
		float currentYPos = (_height - ROW_HEIGHT) * 0.5f;
		
		_headerSprite = new FSprite("vendor_buy_header");
		_headerSprite.y = currentYPos;
		AddChild (_headerSprite);
		
		_minMaxButton = new ChangeColorButton("maximize", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
		_minMaxButton.x = 138;
		_minMaxButton.y = currentYPos;
		// Scales the button so it is 40 units wide whatever its source size.
		_minMaxButton.scale = 40f / _minMaxButton.backgroundSprite.element.sourceSize.x;
		_minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild (_minMaxButton);
		
		FSprite cashSprite = new FSprite("hack_metal");
		cashSprite.x = -138;
		cashSprite.y = currentYPos;
		cashSprite.scale = 40f / cashSprite.element.sourceSize.x;
		AddChild (cashSprite);
		
		_cashLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		// Anchored at bottom right so the number grows leftward from x = -118, just below the cash
		// icon.
		_cashLabel.anchorX = 1f;
		_cashLabel.anchorY = 0f;
		_cashLabel.x = -118;
		_cashLabel.y = currentYPos - 22;
		_cashLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
		_cashLabel.color = Color.white;
		AddChild (_cashLabel);
		
		FLabel buyLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Buy");
		buyLabel.x = -58;
		buyLabel.y = currentYPos;
		buyLabel.color = UIConstants.STYLE.textColor;
		buyLabel.scale = 0.5f;
		AddChild (buyLabel);
		
		FLabel sellLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Sell");
		sellLabel.x = 58;
		sellLabel.y = currentYPos;
		sellLabel.color = UIConstants.STYLE.textColor;
		sellLabel.scale = 0.5f;
		AddChild (sellLabel);
		
		// Transparent hit areas over the Buy and Sell labels. They show a 30% white tint while
		// pressed.
		Button buyHeaderButton = new ChangeColorButton("vendor_header_button",
			new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 0.3f));
		buyHeaderButton.x = -58;
		buyHeaderButton.y  = currentYPos;
		buyHeaderButton.SignalRelease += HandleBuyHeaderButtonSignalRelease;
		AddChild (buyHeaderButton);
		
		Button sellHeaderButton = new ChangeColorButton("vendor_header_button",
			new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 0.3f));
		sellHeaderButton.x = 58;
		sellHeaderButton.y  = currentYPos;
		sellHeaderButton.SignalRelease += HandleSellHeaderButtonSignalRelease;
		AddChild (sellHeaderButton);
		
		// Background rows are drawn for the longer list, so both pages share the same row strips.
		int rowCount = _buyItemIdList.Count;

		if(_sellItemIdList.Count > rowCount)
		{
			rowCount = _sellItemIdList.Count;
		}

		for(int i = 0; i < rowCount; ++i)
		{
			currentYPos -= ROW_HEIGHT;
			
			FSprite row = new FSprite("vendor_row");
			row.y = currentYPos;
			AddChild (row);
		}
		
		_buyButtonContainer = new FContainer();
		// Restarts at the header position so the buy rows line up with the background strips.
		currentYPos = (_height - ROW_HEIGHT) * 0.5f;
		
		for(int i = 0; i < _buyItemIdList.Count; ++i)
		{
			currentYPos -= ROW_HEIGHT;
			
			string name = null;
			FContainer thumb = new FContainer();
			if(_buyItemList[i] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_buyItemList[i];
				name = item.name;
				FSprite itemSprite = new FSprite(item.iconReference);
				// Fits the icon inside 24x24 and keeps its aspect. A 48x32 source gives ratios 0.5
				// and 0.75; the smaller wins and the icon becomes 24x16.
				float maxXRatio = 24f / itemSprite.element.sourceSize.x;
				float maxYRatio = 24f / itemSprite.element.sourceSize.y;
				itemSprite.scale = Mathf.Min (maxXRatio, maxYRatio);
				thumb.AddChild (itemSprite);
			}
			else if(_buyItemList[i] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_buyItemList[i];
				name = card.name;
				EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
				// Cards are scaled by height alone, to 24 units tall.
				cardContainer.scale = 24f / cardContainer.GetHeight();
				thumb.AddChild (cardContainer);
			}
			
			Button button = new ChangeColorButton("option_button",
				UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
			button.x = -20;
			button.y = currentYPos;
			button.scaleX = 0.42f;
			button.scaleY = 0.32f;
			button.SignalRelease += HandleBuyButtonSignalRelease;
			
			_buyButtonList.Add (button);
			_buyButtonContainer.AddChild (button);
			
			thumb.x = -125;
			thumb.y = currentYPos;
			
			_buyButtonContainer.AddChild(thumb);
			
			FLabel itemName = new FLabel(UIConstants.STYLE.fontNameBoldItalic, name);
			itemName.anchorX = 0;
			itemName.x = -95;
			itemName.y = currentYPos;
			itemName.color = UIConstants.STYLE.textColor;
			itemName.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonNameLabelList.Add (itemName);
			_buyButtonContainer.AddChild (itemName);
			
			FLabel costLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, _buyItemCostList[i].ToString());
			costLabel.anchorX = 1f;
			costLabel.x = 90;
			costLabel.y = currentYPos;
			costLabel.color = UIConstants.STYLE.textColor;
			costLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonPriceLabelList.Add (costLabel);
			_buyButtonContainer.AddChild (costLabel);
			
			// Rows with unlimited stock keep "*" and drop it 5 units. Finite rows get their count
			// text from UpdateBuyButtons.
			float yOffset = 0;
			if(_buyItemStockCountList[i] == INFINITE)
			{
				yOffset = -5f;
			}
			
			FLabel stockLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "*");
			stockLabel.anchorX = 1f;
			stockLabel.anchorY = 0f;
			stockLabel.x = -108;
			stockLabel.y = currentYPos - 18f + yOffset;
			stockLabel.color = UIConstants.STYLE.textColor;
			stockLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonStockLabelList.Add (stockLabel);
			_buyButtonContainer.AddChild (stockLabel);
			
			Button infoButton = new ChangeColorButton("info", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
			infoButton.anchorX = 1;
			infoButton.x = 155;
			infoButton.y = currentYPos;
			infoButton.scale = 40f / infoButton.backgroundSprite.element.sourceSize.x;
			infoButton.SignalRelease += HandleBuyInfoButtonSignalRelease;
			_buyInfoButtonList.Add (infoButton);
			_buyButtonContainer.AddChild (infoButton);
		}
		
		_sellButtonContainer = new FContainer();
		// The sell rows use the same layout, starting again at the header position.
		currentYPos = (_height - ROW_HEIGHT) * 0.5f;
		
		for(int i = 0; i < _sellItemIdList.Count; ++i)
		{
			currentYPos -= ROW_HEIGHT;
			
			string name = null;
			FContainer thumb = new FContainer();
			if(_sellItemList[i] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_sellItemList[i];
				name = item.name;
				FSprite itemSprite = new FSprite(item.iconReference);
				float maxXRatio = 24f / itemSprite.element.sourceSize.x;
				float maxYRatio = 24f / itemSprite.element.sourceSize.y;
				itemSprite.scale = Mathf.Min (maxXRatio, maxYRatio);
				thumb.AddChild (itemSprite);
			}
			else if(_sellItemList[i] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_sellItemList[i];
				name = card.name;
				EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
				cardContainer.scale = 24f / cardContainer.GetHeight();
				thumb.AddChild (cardContainer);
			}
			
			Button button = new ChangeColorButton("option_button",
				UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
			button.x = -20;
			button.y = currentYPos;
			button.scaleX = 0.42f;
			button.scaleY = 0.32f;
			button.SignalRelease += HandleSellButtonSignalRelease;
			
			_sellButtonList.Add (button);
			_sellButtonContainer.AddChild (button);
			
			thumb.x = -125;
			thumb.y = currentYPos;
			
			_sellButtonContainer.AddChild(thumb);
			
			FLabel itemName = new FLabel(UIConstants.STYLE.fontNameBoldItalic, name);
			itemName.anchorX = 0;
			itemName.x = -95;
			itemName.y = currentYPos;
			itemName.color = UIConstants.STYLE.textColor;
			itemName.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonNameLabelList.Add (itemName);
			_sellButtonContainer.AddChild (itemName);
			
			FLabel costLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, _sellItemCostList[i].ToString());
			costLabel.anchorX = 1f;
			costLabel.x = 90;
			costLabel.y = currentYPos;
			costLabel.color = UIConstants.STYLE.textColor;
			costLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonPriceLabelList.Add (costLabel);
			_sellButtonContainer.AddChild (costLabel);
			
			float yOffset = 0;
			if(_sellItemStockCountList[i] == INFINITE)
			{
				yOffset = -5f;
			}
			
			FLabel stockLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "*");
			stockLabel.anchorX = 1f;
			stockLabel.anchorY = 0f;
			stockLabel.x = -108;
			stockLabel.y = currentYPos - 18f + yOffset;
			stockLabel.color = UIConstants.STYLE.textColor;
			stockLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonStockLabelList.Add (stockLabel);
			_sellButtonContainer.AddChild (stockLabel);
			
			Button infoButton = new ChangeColorButton("info", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
			infoButton.anchorX = 1;
			infoButton.x = 155;
			infoButton.y = currentYPos;
			infoButton.scale = 40f / infoButton.backgroundSprite.element.sourceSize.x;
			infoButton.SignalRelease += HandleSellInfoButtonSignalRelease;
			_sellInfoButtonList.Add (infoButton);
			_sellButtonContainer.AddChild (infoButton);
		}
		
		// Sets colours and stock text before anything is shown. Only the buy page is attached
		// here, which matches _isShowingBuyPage starting true.
		UpdateBuyButtons();
		UpdateSellButtons();
		
		AddChild (_buyButtonContainer);
		
		_infoDialog = new FContainer();

		FSprite infoBackground = new FSprite("notepaper");
		infoBackground.scale = 0.5f;
		
		_infoDialog.AddChild (infoBackground);
		
		// The parameterless constructor passes the dialog style to the base; SetStyle then applies
		// UIConstants.STYLE.
		_infoDialogBrowser = new VendorSinglePageBrowser();
		_infoDialogBrowser.y = - 20;
		_infoDialogBrowser.SetSize (240f, 320f, 0.05f, 0, 0.05f, 0.1f);
		_infoDialogBrowser.SetStyle (UIConstants.STYLE);
		_infoDialog.AddChild (_infoDialogBrowser);
		
		Button closeButton = new ChangeColorButton("cross", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
		closeButton.x = 100;
		closeButton.y = 160;
		closeButton.scale = 40f / closeButton.backgroundSprite.element.sourceSize.x;
		closeButton.SignalRelease += HandleCloseDialogButtonSignalRelease;
		_infoDialog.AddChild (closeButton);
		
		// Scales the dialog so the notepaper's drawn height is 95% of the panel height. With
		// _height 240 and a 400-unit drawn background, the scale is 228 / 400 = 0.57.
		_infoDialog.scale = ((float)_height * 0.95f) / (infoBackground.element.sourceSize.y * infoBackground.scale);
	}

	protected void HandleCloseDialogButtonSignalRelease (Button button)
	{
		// Detaches the shared dialog. It is kept and reattached by the next info release.
		_infoDialog.RemoveFromContainer();
	}
	
	protected void HandleSellInfoButtonSignalRelease (Button button)
	{
		// Finds the row by button identity. A button not in the list leaves the index at -1 and
		// nothing happens.
		int itemIndex = -1;
		for(int i = 0; i < _sellInfoButtonList.Count; ++i)
		{
			if(_sellInfoButtonList[i] == button)
			{
				itemIndex = i;
				break;
			}
		}
		
		if(itemIndex != -1)
		{
			// Loads the text asset "item_info/<id>" into the browser. The dialog is then attached
			// last, so it draws above the rows.
			string resourceName = "item_info/" + _sellItemIdList[itemIndex];
			TextAsset info = (TextAsset)Resources.Load (resourceName);
			_infoDialogBrowser.SetContent (info.text, true);
			AddChild (_infoDialog);
		}
	}
	
	protected void HandleSellButtonSignalRelease (Button button)
	{
		int index = -1;
		for(int i = 0; i < _sellButtonList.Count; ++i)
		{
			if(_sellButtonList[i] == button)
			{
				index = i;
				break;
			}
		}
		
		// The enable rules are checked again here, because UpdateSellButtons only changes sprites
		// and colours and a "disabled" row still raises releases.
		if(index != -1 && IsSellButtonEnabled (index))
		{
			if(_sellItemList[index] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_sellItemList[index];
				// Inventory items are removed as objects, while cards are removed from the deck by
				// id.
				EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem (item);
			}
			else if(_sellItemList[index] is EighthContinentCard)
			{
				EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Remove (_sellItemIdList[index]);
			}
			
			_soundPlayer.Play ("sounds/coins", 1);
			// Selling adds the listed price to cash and lowers a finite stock by one. Both pages
			// are refreshed because the new cash can enable buy rows.
			EighthContinentBehaviour.INSTANCE.currentBookmark.AlterCash (_sellItemCostList[index]);
			if(_sellItemStockCountList[index] != INFINITE)
			{
				_sellItemStockCountList[index] = _sellItemStockCountList[index] - 1;
			}
			UpdateSellButtons();
			UpdateBuyButtons();
			
			_cashLabel.UpdateText (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		}
	}
	
	protected void HandleBuyInfoButtonSignalRelease (Button button)
	{
		int itemIndex = -1;
		for(int i = 0; i < _buyInfoButtonList.Count; ++i)
		{
			if(_buyInfoButtonList[i] == button)
			{
				itemIndex = i;
				break;
			}
		}
		
		if(itemIndex != -1)
		{
			string resourceName = "item_info/" + _buyItemIdList[itemIndex];
			TextAsset info = (TextAsset)Resources.Load (resourceName);
			_infoDialogBrowser.SetContent (info.text, true);
			AddChild (_infoDialog);
		}
	}

	protected void HandleBuyButtonSignalRelease (Button button)
	{
		// Finds the row by button identity, as the sell handler does.
		int index = -1;
		for(int i = 0; i < _buyButtonList.Count; ++i)
		{
			if(_buyButtonList[i] == button)
			{
				index = i;
				break;
			}
		}
		
		// Rechecks affordability and stock, since disabled buy rows still receive releases.
		if(index != -1 && IsBuyButtonEnabled (index))
		{
			if(_buyItemList[index] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_buyItemList[index];
				EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().AddItem (item);
			}
			else if(_buyItemList[index] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_buyItemList[index];
				EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Add (card);
			}
			
			_soundPlayer.Play ("sounds/coins", 1);
			// Buying subtracts the price. Since IsBuyButtonEnabled requires cost ≤ cash, cash
			// cannot drop below zero through this path.
			EighthContinentBehaviour.INSTANCE.currentBookmark.AlterCash (-_buyItemCostList[index]);
			if(_buyItemStockCountList[index] != INFINITE)
			{
				_buyItemStockCountList[index] = _buyItemStockCountList[index] - 1;
			}
			UpdateBuyButtons();
			UpdateSellButtons();
			
			_cashLabel.UpdateText (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		}
	}
	
	protected void HandleSellHeaderButtonSignalRelease (Button button)
	{
		// Acts only when switching from the buy page. It swaps the header art and exchanges the
		// attached containers.
		if(_isShowingBuyPage)
		{
			_isShowingBuyPage = false;
			_headerSprite.SetElementByName("vendor_sell_header");
			_buyButtonContainer.RemoveFromContainer ();
			AddChild (_sellButtonContainer);
		}
	}
	
	protected void HandleBuyHeaderButtonSignalRelease (Button button)
	{
		// The mirror of the sell header handler: it acts only when the sell page is showing.
		if(!_isShowingBuyPage)
		{
			_isShowingBuyPage = true;
			_headerSprite.SetElementByName("vendor_buy_header");
			_sellButtonContainer.RemoveFromContainer ();
			AddChild (_buyButtonContainer);
		}
	}
	
	protected void UpdateBuyButtons()
	{
		for(int i = 0; i < _buyButtonList.Count; ++i)
		{
			// Disabled rows swap to the disabled button sprite and the disabled text colour on all
			// three labels.
			if(IsBuyButtonEnabled (i))
			{
				_buyButtonList[i].backgroundSprite.SetElementByName("option_button");
				_buyButtonNameLabelList[i].color = UIConstants.STYLE.textColor;
				_buyButtonPriceLabelList[i].color = UIConstants.STYLE.textColor;
				_buyButtonStockLabelList[i].color = UIConstants.STYLE.textColor;
			}
			else
			{
				_buyButtonList[i].backgroundSprite.SetElementByName("option_button_disabled");
				_buyButtonNameLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_buyButtonPriceLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_buyButtonStockLabelList[i].color = UIConstants.STYLE.textDisabledColor;
			}
			
			// Finite stock counts are written as text; unlimited rows keep "*".
			if(_buyItemStockCountList[i] != INFINITE)
			{
				_buyButtonStockLabelList[i].UpdateText (_buyItemStockCountList[i]+"");
			}
		}
	}

	protected void HandleMinMaxButtonRelease (Button button)
	{																
		// The button is disabled before the request is made. Whether a maximize or minimize
		// request is sent depends on _maximized.
		_minMaxButton.isEnabled = false;
		if(!_maximized)
		{
			RequestMaximize();
		}
		else
		{
			RequestMinimize();
		}
	}
	
	protected void UpdateSellButtons()
	{
		for(int i = 0; i < _sellButtonList.Count; ++i)
		{
			// Same treatment as UpdateBuyButtons, using the sell enable rule.
			if(IsSellButtonEnabled (i))
			{
				_sellButtonList[i].backgroundSprite.SetElementByName("option_button");
				_sellButtonNameLabelList[i].color = UIConstants.STYLE.textColor;
				_sellButtonPriceLabelList[i].color = UIConstants.STYLE.textColor;
				_sellButtonStockLabelList[i].color = UIConstants.STYLE.textColor;
			}
			else
			{
				_sellButtonList[i].backgroundSprite.SetElementByName("option_button_disabled");
				_sellButtonNameLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_sellButtonPriceLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_sellButtonStockLabelList[i].color = UIConstants.STYLE.textDisabledColor;
			}
			
			if(_sellItemStockCountList[i] != INFINITE)
			{
				_sellButtonStockLabelList[i].UpdateText (_sellItemStockCountList[i]+"");
			}
		}
	}
	
	protected bool IsBuyButtonEnabled(int index)
	{
		// A row is enabled only when its cost is at most the current cash and its stock is not 0;
		// INFINITE (-1) counts as in stock. With cost 50 and cash 40, the row is disabled.
		bool hasEnoughCash =  _buyItemCostList[index] <= EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash ();
		bool hasStock = (_buyItemStockCountList[index] != 0);

		if(hasEnoughCash && hasStock)
		{
			return true;
		}
		
		return false;
	}
	
	protected bool IsSellButtonEnabled(int index)
	{
		// A sell row needs the item or card in the player's possession and a stock that is not 0.
		// A configured count can therefore reach 0 even while the player still owns the item.
		bool hasItemInPossession = false;
		if(_sellItemList[index] is InventoryItem)
		{
			hasItemInPossession = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().Contains (_sellItemIdList[index]);
		}
		else if(_sellItemList[index] is EighthContinentCard)
		{
			hasItemInPossession = EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Contains (_sellItemIdList[index]);
		}
		bool hasStock = (_sellItemStockCountList[index] != 0);
		
		if(hasItemInPossession && hasStock)
		{
			return true;
		}
		
		return false;
	}
	
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// Ignores touches while hidden or off stage. Otherwise it claims the touch only if its
		// local position lies inside _touchRect; the later moved, ended and canceled callbacks do
		// nothing.
		if(!isVisible || _stage == null) return false;
		Vector2 touchPosition = GlobalToLocal(touch.position);
		
		if(_touchRect.Contains (touchPosition))
		{
			return true;
		}

        return false;
	}

    public virtual void HandleSingleTouchMoved(FTouch touch)
	{
	}
	
    public virtual void HandleSingleTouchEnded(FTouch touch)
	{
	}
	
    public virtual void HandleSingleTouchCanceled(FTouch touch)
	{
	}
}

/// <summary>
/// A single-page browser whose parameterless constructor passes UIConstants.DIALOG_STYLE to the
/// base, while the other constructor takes the style as given.
/// </summary>
public class VendorSinglePageBrowser : SinglePageBrowser
{
	public VendorSinglePageBrowser () : base(UIConstants.DIALOG_STYLE)
	{
	}
	
	public VendorSinglePageBrowser (Style style) : base(style)
	{
	}
}

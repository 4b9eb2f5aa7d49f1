/*
 * Draws a vertical stack of option buttons, each with a radio marker sprite and a label, of which
 * one row index counts as selected. Rows come either from the "labels" config parameter, split on
 * ';' during Start, or from public AddRadioButton calls. Every addition re-derives all row y
 * positions from naturalHeight, so the stack stays centred on the pagelet's origin. Releasing a
 * button selects its row and re-skins every marker.
 */
using System;

using System.Collections.Generic;

public class RadioButtonGroupPagelet : FContainerPagelet {
	/// <summary>
	/// Not range-checked; any value outside 0 to buttonCount-1 leaves every marker showing the
	/// unselected element.
	/// </summary>
	protected int selectedIndex;
	
	/// <summary>
	/// The three button sizes come from the button background atlas element's source size; spacing
	/// is 5% of its height, so a height of 100 gives a gap of 5.
	/// </summary>
	protected float buttonNaturalWidth;
	protected float buttonNaturalHeight;
	protected float buttonNaturalSpacing;
	protected float naturalWidth;
	protected float naturalHeight;
	
	/// <summary>
	/// Equals the length of each of the three lists below; index i in all three lists belongs to
	/// the same row.
	/// </summary>
	protected int buttonCount;
	
	protected List<Button> buttonList;
	protected List<FSprite> radioSpriteList;
	
	protected List<FLabel> labelList;
	
	public RadioButtonGroupPagelet() : this(Style.DEFAULT) {
		//pass
	}
	
	public RadioButtonGroupPagelet(Style style) : base(style) {
		selectedIndex = 0;
		
		buttonCount = 0;
		
		buttonList = new List<Button>();
		radioSpriteList = new List<FSprite>();
		labelList = new List<FLabel>();
		
		FAtlasElement element = Futile.atlasManager.GetElementWithName(_style.buttonBackgroundElementName);
		
		buttonNaturalWidth = element.sourceSize.x;
		buttonNaturalHeight = element.sourceSize.y;
		buttonNaturalSpacing = element.sourceSize.y * 0.05f;
		
		naturalWidth = element.sourceSize.x;
		naturalHeight = 0; //Start from zero, and build it up as we add buttons instead!
	}
	
	/// <summary>
	/// Only ';' splits, so an empty string still yields one empty label and "A;;B" yields three
	/// rows, one of them unlabelled.
	/// </summary>
	protected static char[] LABEL_SEPARATORS = { ';' };
	
	public override void SetConfigParameter(string name, string value) {
		base.SetConfigParameter(name, value);
		
		if("labels".Equals(name)) {
			string[] labelArray = value.Split(LABEL_SEPARATORS);
			int labelCount = labelArray.Length;
			if(labelCount > 0) {
				// Rows times height plus the gaps between them, e.g. 3 labels at height 100 with
				// spacing 5 give 3*100 + 2*5 = 310.
				naturalHeight = buttonNaturalHeight * labelCount + buttonNaturalSpacing * (labelCount - 1);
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
		// Must run after the config parameters are set, because these rows are added with
		// fromConfig true and rely on naturalHeight already counting them.
		string labels = null;
		_configParametersDictionary.TryGetValue("labels", out labels);
		if(labels != null) {
			string[] labelArray = labels.Split(LABEL_SEPARATORS);
			
			for(int i = 0; i < labelArray.Length ; i++) {
				AddRadioButtonFromConfig(labelArray[i]);
			}
		}
		
		string selected = null;
		_configParametersDictionary.TryGetValue("selected", out selected);
		if(selected != null) {
			// int.TryParse leaves 0 on text it can't read, so an unreadable "selected" value
			// selects the first row.
			int selectedNumber = 0;
			
			//Parse this to an int.
			int.TryParse(selected, out selectedNumber);
			
			SetSelectedIndex(selectedNumber);
		}
	}
	
	public override void Stop() {
	}
	
	public virtual int GetSelectedIndex() {
		return selectedIndex;
	}
	
	public virtual void SetSelectedIndex(int selectedIndex) {
		this.selectedIndex = selectedIndex;
		UpdateRadioButtonSprites();
	}
	
	public virtual void AddRadioButton(string labelText) {
		AddRadioButton(labelText, false);
	}
	
	protected virtual void AddRadioButtonFromConfig(string labelText) {
		AddRadioButton(labelText, true);
	}
	
	/// <summary>
	/// Rows added after Start through the public overload grow naturalHeight here, by one height
	/// plus a gap for every row after the first.
	/// </summary>
	protected virtual void AddRadioButton(string labelText, bool fromConfig) {
		//Buttons from config already have their height counted when the parameter was set.
		if(!fromConfig) {
			naturalHeight += buttonNaturalHeight;
			if(buttonCount > 0) {
				naturalHeight += buttonNaturalSpacing;
			}
		}
		
		buttonCount++;
		
		Button button = new ChangeColorButton(_style.buttonBackgroundElementName, _style.backgroundColor, _style.backgroundPressedColor);
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
		buttonList.Add(button);
		
		FSprite sprite = new FSprite(_style.radioElementName);
		sprite.color = _style.color;
		sprite.x = -(buttonNaturalWidth/2) + buttonNaturalHeight/2;
		//The y position is set when updating all button positions.
		sprite.scale = buttonNaturalHeight / sprite.element.sourceSize.y;
		
		AddChild(sprite);
		radioSpriteList.Add(sprite);
		
		FLabel label = new FLabel(_style.fontNameNormal, labelText);
		label.color = _style.textColor;
		label.anchorX = 0;
		//The default anchorY of 0.5f is kept.
		label.x = -(buttonNaturalWidth/2) + buttonNaturalHeight;
		label.scale = _style.defaultLabelScale;
		
		AddChild(label);
		
		labelList.Add(label);
		
		// Runs after each addition because a taller naturalHeight moves every earlier row up, not
		// just the new one.
		UpdateRadioButtonSprites();
		UpdateRadioButtonPositions();
	}
	
	protected void UpdateRadioButtonPositions() {
		for(int i = 0; i < buttonCount; i++) {
			// With naturalHeight 310, height 100 and spacing 5, rows land at y 105, 0 and -105, so
			// row 0 is at the top.
			float buttonY = (naturalHeight/2) - ((i + 0.5f) * buttonNaturalHeight);
			if(i > 0) {
				buttonY -= (i * buttonNaturalSpacing);
			}

			buttonList[i].y = buttonY;
			
			radioSpriteList[i].y = buttonY;
			
			labelList[i].y = buttonY;
		}
	}

	protected void UpdateRadioButtonSprites() {
		for(int i = 0; i < buttonCount; i++) {
			if(i == selectedIndex) {
				radioSpriteList[i].SetElementByName(_style.radioSelectedElementName);
			}
			else {
				radioSpriteList[i].SetElementByName(_style.radioElementName);
			}
		}
	}
	
	/// <summary>
	/// Matches by reference against the stored buttons; a button not in the list changes nothing.
	/// </summary>
	protected virtual void HandleButtonSignalRelease(Button button) {
		for(int i = 0; i < buttonCount; i++) {
			if(button == buttonList[i]) {
				SetSelectedIndex(i);
				break;
			}
		}
	}
	
	public override void SetMaximized(bool maximized) {
		//This disables the maximize feature for this Pagelet!
		_maximized = false;
	}
}

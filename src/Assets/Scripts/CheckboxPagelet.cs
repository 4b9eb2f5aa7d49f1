using System;

/// <summary>
/// A tickable option row: a background button, a tick or cross sprite at its left end, and a label
/// after it. Releasing the button toggles the state.
/// </summary>
public class CheckboxPagelet : FContainerPagelet {
	protected float naturalWidth;
	protected float naturalHeight;
	
	protected bool isTicked;
	protected string labelText;
	
	protected Button button;
	
	protected FSprite tickSprite;
	protected FLabel label;
	
	public CheckboxPagelet() : this(Style.DEFAULT) {
		//pass
	}
	
	public CheckboxPagelet(Style style) : base(style) {
		isTicked = false;
		labelText = string.Empty;
		
		button = new ChangeColorButton(_style.buttonBackgroundElementName, _style.backgroundColor, _style.backgroundPressedColor);
		
		// Size is read in the constructor, not in Start, because the browser calls GetWidth and
		// GetHeight before it starts the pagelet.
		naturalWidth = button.backgroundSprite.element.sourceSize.x;
		naturalHeight = button.backgroundSprite.element.sourceSize.y;
	}
	
	public override void SetConfigParameter(string paramName, string paramValue) {
		base.SetConfigParameter(paramName, paramValue);
		
		// Underscores in the value are shown as spaces, so "Sound_on" becomes "Sound on".
		if("label".Equals(paramName)) {
			//A text element named "label" will set the checkbox label's text.
			labelText = paramValue.Replace("_", " ");
		}
		
		if("ticked".Equals(paramName)) {
			//Absence of "ticked" element in a Checkbox "Pagelet" will indicate no tick!
			if("true".Equals(paramValue)) {
				isTicked = true;
			}
			else {
				isTicked = false;
			}
		}
	}
	
	public override float GetWidth() {
		return naturalWidth;
	}
	
	public override float GetHeight() {
		// Height is padded by 5% of the element height, e.g. 40 becomes 42. Width stays at the
		// element width.
		return naturalHeight * 1.05f;
	}
	
	public override void Start() {
		CreateAndAddChildren();
	}
	
	public override void Stop() {
		//Pass - don't really have anything specific that needs to be cleared up.
	}
	
	public virtual bool IsTicked() {
		return isTicked;
	}
	
	public virtual void SetTicked(bool isTicked) {
		this.isTicked = isTicked;
		
		// Before Start there is no sprite, so only the state is stored. CreateAndAddChildren
		// applies it later.
		if(tickSprite != null) {
			if(isTicked) {
				tickSprite.SetElementByName(_style.tickElementName);
			}
			else {
				tickSprite.SetElementByName(_style.crossElementName);
			}
		}
	}
	
	public string GetLabelText() {
		return labelText;
	}
	
	public void SetLabelText(string labelText) {
		this.labelText = labelText;
		
		if(label != null) {
			label.UpdateText(labelText);
		}
	}
	
	protected virtual void CreateAndAddChildren() {
		// Start calls this. A second call would subscribe the handler again and add a second set
		// of children.
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
		
		// The sprite is centred in a square of side naturalHeight at the button's left end. For
		// width 200 and height 40, x = -100 + 20 = -80.
		tickSprite = new FSprite(_style.tickElementName);
		//Elements are currently square, so the natural height will be constantly valid.
		tickSprite.x = -(naturalWidth/2) + naturalHeight/2;
		tickSprite.y = 0;
		tickSprite.scale = naturalHeight / tickSprite.element.sourceSize.y;
		tickSprite.color = _style.color;
		AddChild(tickSprite);
		// The sprite was created with the tick element, so the stored state must be applied here.
		SetTicked(isTicked);
		
		label = new FLabel(_style.fontNameBoldItalic, labelText);
		label.color = _style.textColor;
		label.anchorX = 0;
		label.anchorY = 0.5f;
		// The label starts where the square ends: -100 + 40 = -60 in the example above.
		label.x = -(naturalWidth/2) + naturalHeight;
		label.y = 0;
		label.scale = _style.defaultLabelScale;
		AddChild(label);
	}
	
	protected virtual void HandleButtonSignalRelease(Button button) {
		SetTicked(!isTicked);
	}
	
	public override void SetMaximized(bool maximized) {
		//This disables the maximize feature for this Pagelet!
		_maximized = false;
	}
}

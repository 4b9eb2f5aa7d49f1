/*
 * A pagelet form of the wrapped option button, configured through parameters instead of an Option
 * object. Setting the "label" parameter triggers the wrap-and-build step, and the "page" parameter
 * names the page that a release navigates to. Text wraps to 540 of the 600-point width, and the
 * height follows from the line count. On release, the page name is handed to the shared behaviour
 * instance. The page is read only at release time, so the two parameters may arrive in either
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class OptionButtonPagelet : FContainerPagelet
{
	protected string buttonElement;
	protected string fontName;
	protected float naturalWidth;
	protected float naturalHeight;
	protected string page;
	protected string labelText;
	protected Button button;
	protected float maxLabelWidth;
	protected List<FLabel> labelList = new List<FLabel>();

	public OptionButtonPagelet()
		: base(UIConstants.STYLE) {
		buttonElement = "option_button";
		fontName = _style.fontNameBoldItalic;
		naturalWidth = 600;
		// This is a starting value; CreateAndAddChildren replaces it with a height derived from
		// the line count.
		naturalHeight = 100;
		
		maxLabelWidth = 540;
		
		labelText = string.Empty;
	}

	public override void SetConfigParameter(string paramName, string paramValue) {
		base.SetConfigParameter(paramName, paramValue);
		
		if("label".Equals(paramName)) {
			// Underscores become spaces and so split the label into words for wrapping;
			// "Open_the_door" wraps as three words.
			labelText = paramValue.Replace("_", " ");
			
			this.CreateAndAddChildren();
		} else if("page".Equals(paramName)) {
			this.page = paramValue;
		}
	}

	public override float GetWidth() {
		return naturalWidth;
	}

	public override float GetHeight() {
		// Reports 5% more than the content height: 3 lines of 20 points give a natural height of
		// 80 and a reported height of 84.
		return naturalHeight * 1.05f;
	}

	public override void Start() {}
	public override void Stop() {}

	/// <summary>
	/// Uses the same greedy wrapping as OptionButton. Each line begins with one word whatever its
	/// width, then takes following words while the measured width stays within maxLabelWidth. A
	/// word that overflows is left to start the next line.
	/// </summary>
	protected virtual void CreateAndAddChildren() {
		char[] separators = new char[] { ' ', '\t', '\n', '\r' };
		string[] words = labelText.Split(separators);
		
		int wordsIndex = 0;
		FLabel currentLabel = null;
		string lastFittingLabelText = null;
		StringBuilder labelTextBuilder = new StringBuilder();
		bool currentLabelNew = false;
		while(wordsIndex < words.Length) {
			if(!currentLabelNew) {
				currentLabelNew = true;
				labelTextBuilder.Length = 0;
				
				currentLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, " ");
				currentLabel.color = UIConstants.STYLE.textColor;
				currentLabel.anchorX = 0.5f;
				currentLabel.anchorY = 1f;
				
				labelTextBuilder.Append(words[wordsIndex]);
				currentLabel.UpdateText(labelTextBuilder.ToString());
				
				if(currentLabel.GetPointWidth() <= maxLabelWidth) {
					lastFittingLabelText = labelTextBuilder.ToString();
					wordsIndex++;
				}
				else {
					lastFittingLabelText = labelTextBuilder.ToString();
					wordsIndex++;
				}
			}
			
			if(currentLabelNew) {
				string nextWord = null;
				if(wordsIndex < words.Length) {
					nextWord = words[wordsIndex];
				}
				
				bool completeCurrentLabel = false;
				bool addRemainder = false;
				if(nextWord != null) {
					labelTextBuilder.Append(" ");
					labelTextBuilder.Append(words[wordsIndex]);
					currentLabel.UpdateText(labelTextBuilder.ToString());
					
					if(currentLabel.GetPointWidth() <= maxLabelWidth) {
						lastFittingLabelText = labelTextBuilder.ToString();
						if(wordsIndex == words.Length - 1) {
							addRemainder = true;
						}
					}
					else {
						completeCurrentLabel = true;
					}
				}
				else {
					addRemainder = true;
				}
				
				
				if(completeCurrentLabel || addRemainder) {
					currentLabel.UpdateText(lastFittingLabelText);
					labelList.Add(currentLabel);
					currentLabelNew = false;
					
					if(addRemainder) {
						wordsIndex++;
					}
				}
				else {
					wordsIndex++;
				}
			}
		}

		FLabel dummy = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Ty");
		// Line height is measured from a sample string at the default label scale with no extra
		// spacing. One extra line is added as top and bottom padding.
		float labelHeight = dummy.GetPointHeight();
		float totalLabelHeight = labelHeight * labelList.Count;
		this.naturalHeight = totalLabelHeight + labelHeight;

		for (int i = 0; i < labelList.Count; i++) {
			// Labels are top-anchored and centred on the origin: with 2 lines of 30 points, the
			// tops sit at 30 and 0, spanning 30 to -30.
			labelList[i].y = totalLabelHeight / 2 - i * labelHeight;
		}
		
		this.button = new ChangeColorButton(
			"option_button",
			UIConstants.STYLE.backgroundColor,
			UIConstants.STYLE.backgroundPressedColor
		);
		// The button is stretched non-uniformly to the 600-point width and the computed height,
		// and is added before the labels so they draw on top.
		this.button.scaleX = this.naturalWidth / this.button.backgroundSprite.element.sourceSize.x;
		this.button.scaleY = this.naturalHeight / this.button.backgroundSprite.element.sourceSize.y;
		this.button.SignalRelease += HandleButtonSignalRelease;
		
		this.AddChild(button);
		for(int i = 0; i < labelList.Count; i++) {
			this.AddChild(labelList[i]);
		}
	}

	protected virtual void HandleButtonSignalRelease(Button button) {
		// Navigates through the shared behaviour instance; page is null if no "page" parameter has
		// been set.
		EighthContinentBehaviour.INSTANCE.OptionSelected(page);
	}

	public override void SetMaximized(bool maximized) {
		// Ignores the argument, so this pagelet always stays at its normal size.
		_maximized = false;
	}
}

/*
 * Lays out an option's text as word-wrapped, centred labels on top of a stretched colour-changing
 * button, and reports the option's target page to a listener when the button is released. The
 * caller sets the width with SetPointWidth and then calls UpdateLayout. UpdateLayout rebuilds
 * every child and computes the height that GetPointHeight returns. The listener is read only on
 * release, so it can be swapped at any time.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class OptionButton : FContainer, OptionSelector
{
	protected Option option;
	protected OptionSelectionListener optionSelectionListener;

	protected Button button;
	/// <summary>
	/// Holds the wrapped lines in top-to-bottom order and is refilled on every UpdateLayout.
	/// </summary>
	protected List<FLabel> labelList;

	protected float width;
	/// <summary>
	/// Height is computed by UpdateLayout and stays 0 until the first layout.
	/// </summary>
	protected float height;
	protected float maxLabelWidth;

	public OptionButton(Option option, OptionSelectionListener optionSelectionListener)
	{
		this.option = option;
		this.optionSelectionListener = optionSelectionListener;
		this.labelList = new List<FLabel>();
	}

	public void SetOptionSelectionListener(OptionSelectionListener optionSelectionListener)
	{
		this.optionSelectionListener = optionSelectionListener;
	}

	/// <summary>
	/// Lines may use at most 90% of the width, so 300 points gives 270 and leaves a margin on each
	/// side of the centred text. Call this before UpdateLayout: with width 0, every word gets its
	/// own line and the button has zero width.
	/// </summary>
	public void SetPointWidth(float widthInPoints) {
		this.width = widthInPoints;
		this.maxLabelWidth = widthInPoints * 0.9f;
	}

	public void UpdateLayout()
	{
		// Removes the children of any earlier layout so that repeated calls do not stack
		// duplicates.
		if(button != null) {
			button.RemoveFromContainer();
		}
		
		for(int i = 0; i < labelList.Count; i++) {
			labelList[i].RemoveFromContainer();
		}
		labelList.Clear();
		
		char[] separators = new char[] { ' ', '\t', '\n', '\r' };
		// Consecutive separators yield empty words, which are joined back with single spaces, so
		// runs of whitespace survive as several spaces. Empty text gives one empty word and
		// therefore one label.
		string[] words = option.GetText().Split(separators);
		
		int wordsIndex = 0;
		FLabel currentLabel = null;
		string lastFittingLabelText = null;
		StringBuilder labelTextBuilder = new StringBuilder();
		bool currentLabelNew = false;
		// Greedy wrap: each line starts with one word whatever its width, so an over-wide word
		// gets a line of its own. Take words A B C where "A B" fits but "A B C" does not: the line
		// starts with A, appends B, and is closed as "A B" without consuming C. C then starts the
		// next line, which closes as the remainder when no words follow.
		while(wordsIndex < words.Length) {
			if(!currentLabelNew) {
				currentLabelNew = true;
				labelTextBuilder.Length = 0;
				
				currentLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, " ");
				currentLabel.scale = EighthContinentBrowserConstants.GetDefaultTextScale(UIConstants.STYLE);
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
					// The label is measured with the candidate word appended. If it is too wide,
					// the text is later reset to the last fitting text.
					currentLabel.UpdateText(labelTextBuilder.ToString());
					
					if(currentLabel.GetPointWidth() <= maxLabelWidth) {
						lastFittingLabelText = labelTextBuilder.ToString();
						// When the word just added is the last one, the line is finished here and
						// the extra increment below ends the loop.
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
		
		// Row height comes from a sample string at the same scale plus 20% line spacing, not from
		// the wrapped labels themselves.
		FLabel dummy = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Ty");
		dummy.scale = EighthContinentBrowserConstants.GetDefaultTextScale(UIConstants.STYLE);
		float labelHeight = dummy.GetPointHeight() * 1.20f;
		float totalLabelHeight = labelHeight * labelList.Count;
		// One extra row of height pads the button above and below the text.
		this.height = totalLabelHeight + labelHeight;
		
		for (int i = 0; i < labelList.Count; i++) {
			// Labels are top-anchored, so the block is centred on the origin. With 3 lines of 20
			// points, the tops sit at 30, 10 and -10, and the text spans 30 to -30 inside a button
			// 80 high.
			labelList[i].y = totalLabelHeight / 2 - i * labelHeight;
		}

		button = new ChangeColorButton(
			"option_button",
			UIConstants.STYLE.backgroundColor,
			UIConstants.STYLE.backgroundPressedColor
		);
		// The background is stretched non-uniformly to exactly width by height.
		button.scaleX = this.width / button.backgroundSprite.element.sourceSize.x;
		button.scaleY = this.height / button.backgroundSprite.element.sourceSize.y;
		button.SignalRelease += HandleButtonSignalRelease;
		
		// The button is added before the labels so the labels draw on top of it.
		this.AddChild(button);
		for(int i = 0; i < labelList.Count; i++) {
			this.AddChild(labelList[i]);
		}
	}

	public float GetPointHeight() {
		return this.height;
	}

	/// <summary>
	/// Does nothing when no listener is set; otherwise it passes the option's target page id.
	/// </summary>
	protected void HandleButtonSignalRelease(Button button) {
		if(optionSelectionListener != null) {
			optionSelectionListener.OptionSelected(option.GetTargetPageId());
		}
	}
}

/*
 * A 320×160 PDA panel where the player solves a journal entry's cipher by dragging from a top row
 * of scrambled letters to a bottom row of shuffled original letters. Dragged pairs are kept as
 * decryption rules in a local working list and drawn as joining lines. Nothing reaches the entry
 * until Run Decrypter copies the list into it and asks the parent page to refresh. While on stage
 * the panel is a single-touch target; it claims touches inside its background and tracks the
 * dragged source letter and the target under the finger.
 */
using System.Collections.Generic;

public class PdaDecryptionModule : SizedFContainer, FSingleTouchableInterface
{
	protected PdaJournalPageSizedFContainer _parent;
	protected JournalEntry _entry;

	/// <summary>
	/// Top row: the letters as they appear scrambled, in encryption-rule order.
	/// </summary>
	protected List<char> convertFromCharList;
	/// <summary>
	/// Bottom row: the original letters, shuffled so their position doesn't give away the pairing.
	/// </summary>
	protected List<char> convertToCharList;

	protected FSprite backgroundSprite;

	protected FContainer joiningLineLayer;
	protected FContainer letterLayer;

	protected List<FSprite> convertFromLetterList;
	protected List<FSprite> convertToLetterList;

	/// <summary>
	/// Working copy of the player's pairings, compared with the entry's saved decryption rules to
	/// decide whether the button is enabled.
	/// </summary>
	protected List<LetterChangeRule> currentlyDisplayedRulesList;

	protected bool isDragInProgress;
	/// <summary>
	/// Index in the top row of the letter being dragged, or -1.
	/// </summary>
	protected int dragFromIndex;
	/// <summary>
	/// Index in the bottom row of the letter currently under the finger, or -1.
	/// </summary>
	protected int dragToIndex;

	protected bool isDecrypterButtonEnabled;

	/// <summary>
	/// Enlarges sprites when there are fewer letters: 1.0 at 10 letters, 1.4 at 6.
	/// </summary>
	protected float uiScalingFactor;

	/// <summary>
	/// Line from the dragged letter to the finger, recreated as the finger moves.
	/// </summary>
	protected FSprite dragLineSprite;

	protected Button runDecrypterButton;
	protected FLabel runDecrypterButtonLabel;

	public PdaDecryptionModule(PdaJournalPageSizedFContainer parent, JournalEntry entry)
	{
		this._parent = parent;
		this._entry = entry;

		this.convertFromCharList = new List<char>();
		this.convertToCharList = new List<char>();
		// Each rule from→to becomes top letter 'to', the one seen in the scrambled text, and
		// bottom letter 'from', so a correct drag produces a rule that reverses the encryption
		// rule.
		for (int i = 0; i < this._entry.encryptionRuleList.Count; i++)
		{
			LetterChangeRule rule = this._entry.encryptionRuleList[i];
			//reverse the lists.  that is fromChar and toChar are actually toChar and fromChar
			this.convertFromCharList.Add(rule.toChar);
			this.convertToCharList.Add(rule.fromChar);
		}

		// Moves a random letter to the end 2n times to mix up the bottom row.
		for (int i = 0; i < (this.convertToCharList.Count * 2); i++)
		{
			int index = UnityEngine.Random.Range(0, this.convertToCharList.Count);
			char toChar = this.convertToCharList[index];
			this.convertToCharList.RemoveAt(index);
			this.convertToCharList.Add(toChar);
		}

		this.convertFromLetterList = new List<FSprite>();
		this.convertToLetterList = new List<FSprite>();
		this.currentlyDisplayedRulesList = new List<LetterChangeRule>();
		// Starts from the entry's saved guesses so an earlier attempt is shown again.
		for (int i = 0; i < this._entry.decryptionRuleList.Count; i++)
		{
			this.currentlyDisplayedRulesList.Add(this._entry.decryptionRuleList[i]);
		}

		this.CreateAndAddChildren();
	}

	public override float GetWidth()
	{
		return 320.0f;
	}

	public override float GetHeight()
	{
		return 160.0f;
	}

	/// <summary>
	/// AddChild order sets the draw order: background, separator, button and label, then the line
	/// layer, then the letters above the lines.
	/// </summary>
	protected void CreateAndAddChildren()
	{
		this.backgroundSprite = new FSprite("pda_decryption_module_background");
		this.AddChild(this.backgroundSprite);

		FSprite separatorSprite = new FSprite("pda_separator");
		separatorSprite.y = 20.0f;
		this.AddChild(separatorSprite);

		this.runDecrypterButton = new ChangeElementButton("pda_button",	"pda_button_pressed");
		this.runDecrypterButton.y = -53.0f;
		this.runDecrypterButton.scale = 0.6f;
		this.runDecrypterButton.SignalRelease += HandleRunDecrypterButtonSignalRelease;
		this.AddChild(this.runDecrypterButton);
		
		this.runDecrypterButtonLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Run Decrypter");
		this.runDecrypterButtonLabel.y = this.runDecrypterButton.y;
		this.runDecrypterButtonLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale;
		this.AddChild(this.runDecrypterButtonLabel);

		this.joiningLineLayer = new FContainer();
		this.AddChild(this.joiningLineLayer);

		this.letterLayer = new FContainer();
		this.AddChild(this.letterLayer);

		this.UpdateRulesUI();
	}

	/// <summary>
	/// Rebuilds both rows and all lines from scratch, then restores the highlights and the button
	/// color; sprites are recreated after every change rather than updated.
	/// </summary>
	protected void UpdateRulesUI()
	{
		this.joiningLineLayer.RemoveAllChildren();
		this.letterLayer.RemoveAllChildren();
		this.convertFromLetterList.Clear();
		this.convertToLetterList.Clear();

		// Spreads the letters over 240 units centered on 0: with 6 letters the step is 48, giving
		// x = -120, -72, -24, 24, 72, 120.
		float incrementX = 240.0f / (this.convertFromCharList.Count - 1);
		
		this.uiScalingFactor = 1.0f + (10 - this.convertFromCharList.Count) * 0.1f; 

		for (int i = 0; i < this.convertFromCharList.Count; i++)
		{
			FSprite sprite = new FSprite("pda_decrypt_letter_button");
			sprite.x = -120.0f + i * incrementX;
			sprite.y = +50.0f;
			sprite.scale = 0.4f * this.uiScalingFactor;
			this.convertFromLetterList.Add(sprite);
			this.letterLayer.AddChild(sprite);
			
			FLabel label = new FLabel(UIConstants.PDA_STYLE.fontNameBold, this.convertFromCharList[i].ToString());
			label.x = sprite.x;
			label.y = sprite.y;
			label.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f * this.uiScalingFactor;
			this.letterLayer.AddChild(label);

			FSprite sprite2 = new FSprite("pda_decrypt_letter_button");
			sprite2.x = -120.0f + i * incrementX;
			sprite2.y = -10.0f;
			sprite2.scale = 0.4f * this.uiScalingFactor;
			this.convertToLetterList.Add(sprite2);
			this.letterLayer.AddChild(sprite2);

			FLabel label2 = new FLabel(UIConstants.PDA_STYLE.fontNameBold, this.convertToCharList[i].ToString());
			label2.x = sprite2.x;
			label2.y = sprite2.y;
			label2.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f * this.uiScalingFactor;
			this.letterLayer.AddChild(label2);
		}

		this.UpdateCurrentDisplayedRules();
		this.UpdateRunDecrypterButton();
	}

	/// <summary>
	/// Highlights both letters of each working rule and draws its line, finding each letter's
	/// position by its value in the rows.
	/// </summary>
	protected void UpdateCurrentDisplayedRules()
	{
		for (int i = 0; i < this.currentlyDisplayedRulesList.Count; i++)
		{
			char fromChar = this.currentlyDisplayedRulesList[i].fromChar;
			char toChar = this.currentlyDisplayedRulesList[i].toChar;

			int fromIndex = -1;
			int toIndex = -1;
			for (int j= 0; j < this.convertFromCharList.Count; j++)
			{
				if (this.convertFromCharList[j] == fromChar)
				{
					fromIndex = j;
					break;
				}
			}
			for (int j = 0; j < this.convertToCharList.Count; j++)
			{
				if (this.convertToCharList[j] == toChar)
				{
					toIndex = j;
					break;
				}
			}
            
			this.convertFromLetterList[fromIndex].SetElementByName("pda_decrypt_letter_button_selected");
			this.convertToLetterList[toIndex].SetElementByName("pda_decrypt_letter_button_selected");
			this.joiningLineLayer.AddChild(
				this.CreateJoinLineSprite(this.convertFromLetterList[fromIndex], this.convertToLetterList[toIndex]));
		}
	}

	/// <summary>
	/// Enabled only when the working rules differ from the entry's saved ones, by count or by some
	/// working rule not found among the saved ones via Equals. The state shows only as the label
	/// color; the release handler checks the flag.
	/// </summary>
	protected void UpdateRunDecrypterButton()
	{
		if (this.currentlyDisplayedRulesList.Count != this._entry.decryptionRuleList.Count)
		{
			this.isDecrypterButtonEnabled = true;
		}
		else
		{
            
			int matchingCount = 0;
			for (int i = 0; i < this.currentlyDisplayedRulesList.Count; i++)
			{
				for (int j = 0; j < this._entry.decryptionRuleList.Count; j++)
				{
					if (this.currentlyDisplayedRulesList[i].Equals(this._entry.decryptionRuleList[j]))
					{
						matchingCount++;
						break;
					}
				}
			}

			if (matchingCount == this.currentlyDisplayedRulesList.Count)
			{
				this.isDecrypterButtonEnabled = false;
			}
			else
			{
				this.isDecrypterButtonEnabled = true;
			}
		}

		if (this.isDecrypterButtonEnabled)
		{
			this.runDecrypterButtonLabel.color = UnityEngine.Color.white;
		}
		else
		{
			this.runDecrypterButtonLabel.color = UnityEngine.Color.gray;
		}

	}

	protected FSprite CreateJoinLineSprite(FSprite fromSprite, FSprite toSprite)
	{
		return CreateJoinLineSprite(new UnityEngine.Vector2(fromSprite.x, fromSprite.y), new UnityEngine.Vector2(toSprite.x, toSprite.y));
	}

	protected FSprite CreateJoinLineSprite(FSprite fromSprite, UnityEngine.Vector2 toPosition)
	{
		return CreateJoinLineSprite(new UnityEngine.Vector2(fromSprite.x, fromSprite.y), toPosition);
	}

	/// <summary>
	/// Stretches a line sprite between two points: centered on the midpoint, scaled along x by half
	/// the distance, and rotated by the angle from the right axis.
	/// </summary>
	protected FSprite CreateJoinLineSprite(UnityEngine.Vector2 fromPosition, UnityEngine.Vector2 toPosition)
	{
		FSprite sprite = new FSprite("pda_decrypt_line");
		float distance = UnityEngine.Vector2.Distance(fromPosition, toPosition);
		sprite.x = (fromPosition.x + toPosition.x) * 0.5f;
		sprite.y = (fromPosition.y + toPosition.y) * 0.5f;
		sprite.scaleX = distance * 0.5f;
		sprite.scaleY = this.uiScalingFactor * 0.5f;
		sprite.rotation = UnityEngine.Vector2.Angle(
			Vector2Utils.VectorBetweenPoints(fromPosition, toPosition), Vector2Utils.RIGHT);
		
		return sprite;
	}

	/// <summary>
	/// Replaces the entry's decryption rules with the working list, then lets the parent re-render;
	/// the button then greys out because the two lists now match.
	/// </summary>
	protected void HandleRunDecrypterButtonSignalRelease(Button button)
	{
		if (this.isDecrypterButtonEnabled)
		{
			this._entry.ClearDecryptionRules();
			for (int i = 0; i < this.currentlyDisplayedRulesList.Count; i++)
			{
				this._entry.AddDecryptionRule(this.currentlyDisplayedRulesList[i]);
			}

			this._parent.UpdateAfterDecryptionAttempt();
			this.UpdateRunDecrypterButton();
		}
	}

	#region FUTILE
	/// <summary>
	/// Touch registration follows stage membership, so a panel that is off stage receives no
	/// touches.
	/// </summary>
	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		Futile.touchManager.AddSingleTouchTarget(this);
	}

	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}

	/// <summary>
	/// Ignored when hidden or off stage. Resets the drag state, then starts a drag only when the
	/// touch lands on a top-row letter.
	/// </summary>
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		if (!this.isVisible || this._stage == null)
		{
			return false;
		}

		UnityEngine.Vector2 localTouchPos = this.backgroundSprite.GlobalToLocal(touch.position);
		if (!this.backgroundSprite.textureRect.Contains(localTouchPos))
		{
			return false;
		}

		this.isDragInProgress = false;
		this.dragFromIndex = -1;
		this.dragToIndex = -1;

		for (int  i= 0; i < this.convertFromLetterList.Count; i++)
		{
			UnityEngine.Vector2 letterTouchPos = this.convertFromLetterList[i].GlobalToLocal(touch.position);
			if (this.convertFromLetterList[i].textureRect.Contains(letterTouchPos))
			{
				this.isDragInProgress = true;
				this.dragFromIndex = i;
				break;
			}
		}

		if (this.isDragInProgress)
		{
			//take existing rules associated with the item we are just picking up, and remove it.
			for (int i = 0; i < this.currentlyDisplayedRulesList.Count; i++)
			{
				if (this.currentlyDisplayedRulesList[i].fromChar == this.convertFromCharList[this.dragFromIndex])
				{
					this.currentlyDisplayedRulesList.RemoveAt(i);
					// Rebuild so the removed rule's line and highlights disappear before the drag
					// line is drawn.
					this.UpdateRulesUI();
					break;
				}
			}

			this.convertFromLetterList[this.dragFromIndex].SetElementByName("pda_decrypt_letter_button_selected");
			// The touch point is local to the background, which sits at the panel's origin, so it
			// serves directly as a panel position for the line.
			this.dragLineSprite = CreateJoinLineSprite(this.convertFromLetterList[this.dragFromIndex], localTouchPos);
			this.joiningLineLayer.AddChild(this.dragLineSprite);
		}

		//return true, the touch was captured, because it was inside the background rect, even if, in the end, no action was performed
		return true;
	}

	/// <summary>
	/// Finds the bottom letter under the finger. A change of target rebuilds the whole UI, which
	/// clears the old drag line, while the same target only swaps the line sprite.
	/// </summary>
	public virtual void HandleSingleTouchMoved(FTouch touch)
	{
		if (this.isDragInProgress)
		{
			int releaseIndex = -1;
			for (int i = 0; i < this.convertToLetterList.Count; i++)
			{
				UnityEngine.Vector2 lettertPos = this.convertToLetterList[i].GlobalToLocal(touch.position);
				if (this.convertToLetterList[i].textureRect.Contains(lettertPos))
				{
					releaseIndex = i;
					break;
				}
			}

			if (releaseIndex != this.dragToIndex)
			{
				this.dragToIndex = releaseIndex;
				this.UpdateRulesUI();

				UnityEngine.Vector2 localTouchPos = this.backgroundSprite.GlobalToLocal(touch.position);
				this.dragLineSprite = CreateJoinLineSprite(this.convertFromLetterList[this.dragFromIndex], localTouchPos);
				this.joiningLineLayer.AddChild(this.dragLineSprite);

				if (this.dragFromIndex != -1)
				{
					this.convertFromLetterList[this.dragFromIndex].SetElementByName("pda_decrypt_letter_button_selected");
				}
				if (this.dragToIndex != -1)
				{
					this.convertToLetterList[this.dragToIndex].SetElementByName("pda_decrypt_letter_button_selected");
				}

			}
			else
			{
				UnityEngine.Vector2 localTouchPos = this.backgroundSprite.GlobalToLocal(touch.position);
				this.dragLineSprite.RemoveFromContainer();
				this.dragLineSprite = CreateJoinLineSprite(new UnityEngine.Vector2(this.convertFromLetterList[this.dragFromIndex].x, this.convertFromLetterList[this.dragFromIndex].y), localTouchPos);
				this.joiningLineLayer.AddChild(this.dragLineSprite);
			}
		}
	}

	/// <summary>
	/// On release over a target, any working rule already using that bottom letter is dropped so
	/// each original letter is chosen once, then the new pair is added; the source letter's old
	/// rule was removed when the drag began. Every release resets the drag state and redraws, which
	/// also removes the drag line.
	/// </summary>
	public virtual void HandleSingleTouchEnded(FTouch touch)
	{
		if (this.dragFromIndex != -1 && this.dragToIndex != -1)
		{
			for (int i = 0; i < this.currentlyDisplayedRulesList.Count; i++)
			{
				if (this.currentlyDisplayedRulesList[i].toChar == this.convertToCharList[this.dragToIndex])
				{
					this.currentlyDisplayedRulesList.RemoveAt(i);
					break;
				}
			}
            
			this.currentlyDisplayedRulesList.Add(new LetterChangeRule(this.convertFromCharList[this.dragFromIndex], this.convertToCharList[this.dragToIndex]));
		}


		this.isDragInProgress = false;
		this.dragFromIndex = -1;
		this.dragToIndex = -1;
		this.UpdateRulesUI();
	}

	/// <summary>
	/// Cancelling does nothing; the drag state is reset when the next touch begins.
	/// </summary>
	public virtual void HandleSingleTouchCanceled(FTouch touch)
	{
	}
	#endregion

}

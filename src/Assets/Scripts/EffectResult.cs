public abstract class EffectResult : PlayerPrefsSerializable {
	protected Effect _parent;
	protected string _description;
	protected string _isMetDescription; // details result (e.g. "Deal 20% damage")

	public EffectResult() {
	}

	/** getters and setters **/

	public Effect parent {
		set {
			_parent = value;
		}
		get { return _parent; }
	}

	public string description {
		set { _description = value; }
		get { return _description; }
	}
	
	public string isMetDescription {
		set { _isMetDescription = value; }
		get { return _isMetDescription; }
	}

	/** methods **/

	public virtual int GetDamageDealtDelta(Card card, Card opponentsCard) {
		return 0;
	}
	
	/// <summary>
	/// Added to the damage this card's owner receives; negative reduces it or heals.
	/// </summary>
	public virtual int GetDamageReceivedDelta(Card card, Card opponentsCard) {
		return 0;
	}

	/** Alter a card in a way that has an effect on the
	 *  user interface.
	 *  
	 *  Returns true if the card was altered.
	 */
	public virtual bool AlterCard(Card card) {
		return false;
	}

	/** PlayerPrefsSerializable interface **/

	public abstract void Save(string keyPrefix);

	public abstract void Load(string keyPrefix);
}

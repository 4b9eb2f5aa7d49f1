/**
 * Describes the condition and effect for a card.
 */
public class Effect : PlayerPrefsSerializable {
	/// <summary>
	/// Target codes: SELF and OPPONENT make Round change a participant's body points, OWN_CARD and
	/// OPPONENTS_CARD make it alter a card's stats. An unset appliesTo is 0, which is SELF.
	/// </summary>
	public const int APPLIES_TO_SELF = 0;
	public const int APPLIES_TO_OPPONENT = 1;
	public const int APPLIES_TO_OWN_CARD = 2;
	public const int APPLIES_TO_OPPONENTS_CARD = 3;

	protected string _name;
	/// <summary>
	/// Card owning this effect, set by Card's effect setters and by Card.Load; conditions reach it
	/// through parent.parent.
	/// </summary>
	protected Card _parent;
	protected EffectCondition _condition;
	protected EffectResult _result;
	protected int _appliesTo;
	protected string _soundEffectResourceId;

    /** construction **/

    public Effect() {
	}

	/** getters and setters **/

	public string name {
		set { _name = value; }
		get { return _name; }
	}
	
	public Card parent {
		set {
			_parent = value;
		}
		get { return _parent; }
	}
	
	public EffectResult result {
		set {
			_result = value;
			// The value must not be null, since the back-link is set on it at once; condition
			// below works the same way, and Round calls condition.IsMet on any effect a card
			// carries.
			_result.parent = this;
		}
		get { return _result; }
	}
	
	public EffectCondition condition {
		set {
			_condition = value;
			_condition.parent = this;
		}
		get { return _condition; }
	}
	
	public int appliesTo {
		set { _appliesTo = value; }
		get { return _appliesTo; }
	}

	public string soundEffectResourceId {
		set { _soundEffectResourceId = value; }
		get { return _soundEffectResourceId; }
	}

	/** PlayerPrefsSerializable interface **/

	public void Save(string keyPrefix) {
	}

	public void Load(string keyPrefix) {
	}
}

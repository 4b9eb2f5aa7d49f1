/// <summary>
/// Abstract test, given the opposing card, deciding whether an effect fires. Subclasses reach their
/// own card through parent.parent, so the effect and its card must be linked before IsMet runs;
/// Round appends a non-empty isMetReason to the result text after " - ".
/// </summary>
public abstract class EffectCondition : PlayerPrefsSerializable {
	protected Effect _parent;
	protected string _description;
	protected string _isMetReason; // "dealt damage"

	public EffectCondition() {
	}

	public abstract bool IsMet(Card opposing);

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

	public string isMetReason {
		set { _isMetReason = value; }
		get { return _isMetReason; }
	}

	/** PlayerPrefsSerializable interface **/

	public abstract void Save(string keyPrefix);

	public abstract void Load(string keyPrefix);
}

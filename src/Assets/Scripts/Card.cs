/// <summary>
/// Game card holding attack (damage), defence (protection), speed, use and cooldown counters, and
/// up to three effects tied to points in a round. Setting an effect stores this card as its parent,
/// which effect conditions read through parent.parent. Round reads the stats and effects, Deck
/// links each card back through deck, and Save and Load persist a subset of fields under a key
/// prefix.
/// </summary>
public class Card : PlayerPrefsSerializable {
	/// <summary>
	/// Sentinel for unlimited uses; the constructor starts both maxUses and remainingUses at it.
	/// </summary>
	public const int INFINITE = -1;
	public const int START_LEVEL = 0;
	public const int MAX_LEVEL = 5;
	/// <summary>
	/// Speed values run 0 to 4 and double as indexes into SPEED_NAMES.
	/// </summary>
	public const int SPEED_SLOWEST = 0;
	public const int SPEED_SLOW = 1;
	public const int SPEED_MEDIUM = 2;
	public const int SPEED_FAST = 3;
	public const int SPEED_FASTEST = 4;
	public const int TYPE_NORMAL = 0;
	public const int TYPE_VENUE = 1;
	public const int TYPE_ENEMY_SPECIFIC = 2;

	protected string _id;
	protected string _name;
	protected string _label;
	protected string _description;
	protected Deck _deck;
	protected int _type;
	protected int _damage;
	protected int _protection;
	protected int _speed;
	protected int _maxUses;
	protected int _remainingUses;
	protected int _cooldown;
	protected int _cooldownRemaining;
	protected Effect _beforeHitEffect;
	protected Effect _duringHitEffect;
	protected Effect _afterHitEffect;
	protected string _attackSoundEffectResourceId;
	protected string _hitSoundEffectResourceId;

	public Card() {
		_type = TYPE_NORMAL;
		_maxUses = INFINITE;
		_remainingUses = INFINITE;
	}

	public static readonly string[] SPEED_NAMES = new string[] {
		"Slowest",
		"Slow",
		"Medium",
		"Fast",
		"Fastest",
	};

	/// <summary>
	/// Restores remaining uses to the maximum and clears any cooldown; stats and effects are
	/// untouched.
	/// </summary>
	public void Reset() {
		_remainingUses = _maxUses;
		_cooldownRemaining = 0;
	}

	/**
	 * Returns true if the card just became usable.
	 */
	public virtual bool Cooldown() {
		// Counts down only while positive and reports true only on the step that reaches zero:
		// from 2, the first call returns false (now 1), the second true (now 0), later calls
		// false.
		bool justBecameUsable = false;
		if (_cooldownRemaining > 0) {
			_cooldownRemaining--;
			if (_cooldownRemaining == 0) {
				justBecameUsable = true;
			}
		}

		return justBecameUsable;
	}

	/// <summary>
	/// Base cards apply to every opponent; Deck.RemoveCardsThatDoNotApplyToOpponent drops cards
	/// whose override returns false.
	/// </summary>
	public virtual bool AppliesToOpponent(string opponentParticipantId) {
		return true;
	}

	public virtual void UpdateAppearance() {
		// do nothing
	}

	/// <summary>
	/// Only these fields and the before-hit effect are written; label, cooldown, deck, the during-
	/// and after-hit effects and sound ids are not. The effect key is written only when an effect
	/// is set.
	/// </summary>
	public virtual void Save(string keyPrefix) {
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "id", _id);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "name", _name);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "desc", _description);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "type", _type);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "attack", _damage);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "defence", _protection);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "speed", _speed);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "maxUses", _maxUses);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "remainingUses", _remainingUses);
		if (_beforeHitEffect != null) {
			PlayerPrefsSerializationUtils.SaveSerializableItem(keyPrefix, "effect", _beforeHitEffect);
		}
	}

	public virtual void Load(string keyPrefix) {
		_id = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "id");
		_name = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "name");
		_description = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "desc");
		_type = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "type");
		_damage = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "attack");
		_protection = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "defence");
		_speed = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "speed");
		_maxUses = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "maxUses");
		_remainingUses = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "remainingUses");
		// Assigns the field directly, bypassing the setter, so the parent link that conditions
		// need is restored by hand below when an effect was loaded.
		_beforeHitEffect = (Effect)PlayerPrefsSerializationUtils.LoadSerializableItem(keyPrefix, "effect");
		if (_beforeHitEffect != null) {
			_beforeHitEffect.parent = this;
		}
	}

	/** getters and setters **/

	public string id {
		set { _id = value; }
		get { return _id; }
	}

	public string name {
		set { _name = value; }
		get { return _name; }
	}

	/// <summary>
	/// Falls back to name when no label has been set.
	/// </summary>
	public string label {
		set { _label = value; }
		get {
			if (_label != null) {
				return _label;
			} else {
				return _name;
			}
		}
	}

	public string description {
		set { _description = value; }
		get { return _description; }
	}
	
	public Deck deck {
		set { _deck = value; }
		get { return _deck; }
	}
	
	public int type {
		set { _type = value; }
		get { return _type; }
	}
	
	public int damage {
		set { _damage = value; }
		get { return _damage; }
	}
	
	public int protection {
		set { _protection = value; }
		get { return _protection; }
	}
	
	public int speed {
		set { _speed = value; }
		get { return _speed; }
	}
	
	public int maxUses {
		set {
			// Setting the maximum also refills the remaining uses to the same value.
			_maxUses = value;
			_remainingUses = value;
		}
		get { return _maxUses; }
	}
	
	public int remainingUses {
		set { _remainingUses = value; }
		get { return _remainingUses; }
	}
	
	public int cooldown {
		set {
			_cooldown = value;
			// Setting the cooldown length clears any countdown in progress.
			_cooldownRemaining = 0;
		}
		get { return _cooldown; }
	}
	
	public int cooldownRemaining {
		set { _cooldownRemaining = value; }
		get { return _cooldownRemaining; }
	}
	
	public Effect beforeHitEffect {
		set {
			_beforeHitEffect = value;
			// The value must not be null, since the parent link is set on it at once; the same
			// holds for the other two effect setters.
			_beforeHitEffect.parent = this;
		}
		get { return _beforeHitEffect; }
	}
	
	public Effect duringHitEffect {
		set {
			_duringHitEffect = value;
			_duringHitEffect.parent = this;
		}
		get { return _duringHitEffect; }
	}

	public Effect afterHitEffect {
		set {
			_afterHitEffect = value;
			_afterHitEffect.parent = this;
		}
		get { return _afterHitEffect; }
	}
	
	public string attackSoundEffectResourceId {
		set { _attackSoundEffectResourceId = value; }
		get { return _attackSoundEffectResourceId; }
	}

	public string hitSoundEffectResourceId {
		set { _hitSoundEffectResourceId = value; }
		get { return _hitSoundEffectResourceId; }
	}

	/** base methods **/

	public virtual int GetDamageDealt(Card opponentsCard) {
		// Raw difference that may be zero or negative: attack 5 against defence 7 gives -2, which
		// Round treats as a blocked hit.
		return this.damage - opponentsCard.protection;
	}

	/// <summary>
	/// Mirror of GetDamageDealt from this card's side: opponent attack 6 against defence 4 gives 2.
	/// </summary>
	public virtual int GetDamageReceived(Card opponentsCard) {
		return opponentsCard.damage - this.protection;
	}
}

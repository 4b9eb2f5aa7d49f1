/**
 * A class that models an event that happened during a combat round. So far only
 * a attack modifier event are supported but other events such as 
 * card descriptions could be added at a later date with the help of this class.
 */
public class RoundEvent {
	//////////////////////////////////////////////////////////////////////////////
	// 	FIELDS
	//////////////////////////////////////////////////////////////////////////////
	protected string _description;
	/// <summary>
	/// Only stored here; nothing in this class plays or checks this resource id.
	/// </summary>
	protected string _soundEffectResourceId;
	protected Participant _affectedParticipant;
	protected int _bodyPointEffect;
	/// <summary>
	/// GetDisplayString never reads this flag, so a blocked attack shows up only through
	/// bodyPointEffect and description.
	/// </summary>
	protected bool _attackBlocked;
	
	/// <summary>
	/// The card fields are separate from the participant fields; GetDisplayString looks at
	/// affectedCard and cardEffect only when no participant is set.
	/// </summary>
	protected Effect _cardEffect;
	protected Card _affectedCard;
	protected bool _isCardContainerUpdateRequired;
	
	//////////////////////////////////////////////////////////////////////////////
	// 	CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	public RoundEvent() {
	}
	
	public RoundEvent(string description) : this() {
		_description = description;
	}
	
	public RoundEvent(Participant affectedParticipant, int bodyPointEffect, string description) : this() {
		_affectedParticipant = affectedParticipant;
		_bodyPointEffect = bodyPointEffect;
		_description = description;
	}
	
	/// <summary>
	/// Each longer constructor chains to the next shorter one and adds one field, so any field not
	/// passed keeps its default of null, 0 or false.
	/// </summary>
	public RoundEvent(Participant affectedParticipant, int bodyPointEffect, string description, string soundEffectResourceId) : this(affectedParticipant, bodyPointEffect, description) {
		_soundEffectResourceId = soundEffectResourceId;
	}
	
	public RoundEvent(Participant affectedParticipant, int bodyPointEffect, string description, string soundEffectResourceId,
					  bool attackBlocked) : this(affectedParticipant, bodyPointEffect, description, soundEffectResourceId) {
		_attackBlocked = attackBlocked;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	GETTERS / SETTERS
	//////////////////////////////////////////////////////////////////////////////
	public string description {
		get { return _description; }
		set { _description = value; }
	}
	
	public string soundEffectResourceId {
		get { return _soundEffectResourceId; }
		set { _soundEffectResourceId = value; }
	}
	
	public Participant affectedParticipant {
		get { return _affectedParticipant; }
		set { _affectedParticipant = value; }
	}
	
	public int bodyPointEffect {
		get { return _bodyPointEffect; }
		set { _bodyPointEffect = value; }
	}
	
	public bool attackBlocked {
		get { return _attackBlocked; }
		set { _attackBlocked = value; }
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	INVENTORY TYPE ROUND EVENT GETTERS / SETTERS
	//////////////////////////////////////////////////////////////////////////////
	public Card affectedCard {
		get { return _affectedCard; }
		set { _affectedCard = value; }
	}
	
	public Effect cardEffect {
		get { return _cardEffect; }
		set { _cardEffect = value; }
	}
	
	public bool isCardContainerUpdateRequired {
		get { return _isCardContainerUpdateRequired; }
		set { _isCardContainerUpdateRequired = value; }
	}
	
	/**
	 * Returns a human readable version of this event.
	 */
	public string GetDisplayString() {
		var displayString = string.Empty;
		// A participant decides the format, and the sign of bodyPointEffect then chooses between
		// damage, recovery and no-effect wording.
		if (affectedParticipant != null) {
			if (bodyPointEffect < 0) {
				// Damage is stored as a negative effect and shown as positive, e.g. -7 with
				// shortName Orc gives "Orc takes 7 damage".
				displayString = affectedParticipant.shortName + " takes " + (-bodyPointEffect) + " damage";
				// A null or empty description adds nothing; otherwise it is appended in
				// parentheses, e.g. "Orc takes 7 damage (fire)".
				if (description != null && description.Length > 0) {
					displayString += " (" + description + ")";
				}
			}
			else if (bodyPointEffect > 0) {
				displayString = affectedParticipant.shortName + " recovers " + (bodyPointEffect) + " health";
				if (description != null && description.Length > 0) {
					displayString += " (" + description + ")";
				}
			}
			else {
				// A zero effect still yields a message instead of an empty string.
				displayString = affectedParticipant.shortName + " takes no damage";
				if (description != null && description.Length > 0) {
					displayString += " (" + description + ")";
				}
			}
		}
		else if (affectedCard != null && cardEffect != null) {
			// The card branch and the fallback both return the description unchanged, which is
			// null when no description was ever given.
			displayString = description;
		}
		else {
			displayString = description;
		}
		
		return displayString;
	}
}

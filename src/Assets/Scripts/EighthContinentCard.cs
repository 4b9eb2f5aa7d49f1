public class EighthContinentCard : SizedFContainerCard {
	// This for now is broken into "School" but eventually could be something bigger
	// (maybe with factions, etc.)
	public const int SCHOOL_KICKBOXING = 0;
	/// <summary>
	/// These values are saved as plain ints by Save, so renumbering them changes the school of
	/// cards that were already saved.
	/// </summary>
	public const int SCHOOL_KARATE = 1;
	public const int SCHOOL_STREET_FIGHTING = 2;
	public const int SCHOOL_GENERAL = 3;
	public const int SCHOOL_ENEMY = 4;
	
	protected string _iconElementName;
	protected int _school = SCHOOL_GENERAL;
	
	/// <summary>
	/// The fight AI treats a remainingUses of -1 as always playable, and only plays a card whose
	/// cooldownRemaining is 0.
	/// </summary>
	public EighthContinentCard() : base() {
		// Set initial card state as appropariate
		_maxUses = -1; // -1 is infinite
		_remainingUses = -1; // Will be set the same as maxUses 
		_cooldown = 0; // 0 means no cooldown
		_cooldownRemaining = 0; // Will be set the same as cooldown
	}
	
	public override void UpdateContainerLayout() {
		((EighthContinentCardSizedFContainer)_container).UpdateLayout();
	}
	
	public void ShowUsesParticle(string label) {
		if(_container != null) {
			((EighthContinentCardSizedFContainer)_container).ShowUsesParticle(label);
		}
	}
	
	public override void UpdateAppearance() {
		UpdateContainerLayout();
	}
	
	public override void Save(string keyPrefix) {
		base.Save(keyPrefix);
		
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "school", school);
	}
	
	public override void Load(string keyPrefix) {
		base.Load(keyPrefix);
		
		// Reads the same "school" key that Save writes under this prefix.
		_school = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "school");
	}
	
	public int school {
		get {
			return _school;
		}
		
		set {
			_school = value;
		}
	}
	
	public string iconElementName {
		get {
			return _iconElementName;
		}
		
		set {
			_iconElementName = value;
		}
	}
}

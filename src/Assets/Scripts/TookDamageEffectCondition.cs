/// <summary>
/// Condition met when the opposing attack is positive and exceeds the owning card's defence; for
/// any positive attack exactly one of this and the default full-block condition holds.
/// </summary>
public class TookDamageEffectCondition : EffectCondition {
	public TookDamageEffectCondition () {
		_description = "You don't block your\nopponent's full attack";
		_isMetReason = "not fully blocked";
	}

	public override bool IsMet(Card opposing) {
		return opposing.damage > 0 && opposing.damage > parent.parent.protection;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

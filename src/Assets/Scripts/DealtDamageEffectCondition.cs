/// <summary>
/// Condition met when the owning card's attack is positive and exceeds the opposing defence, so
/// attack 4 against defence 4 fails and 5 succeeds.
/// </summary>
public class DealtDamageEffectCondition : EffectCondition {
	public DealtDamageEffectCondition () {
		_description = "Your attack deals damage\nto your opponent";
		_isMetReason = "dealt damage";
	}

	public override bool IsMet(Card opposing) {
		return parent.parent.damage > 0 && parent.parent.damage > opposing.protection;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}

	public override void Load (string keyPrefix) {
	}
}

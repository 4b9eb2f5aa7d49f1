/// <summary>
/// Condition comparing raw attack values only, ignoring defence: attack 5 against an opposing
/// attack of 4 is met, 4 against 4 is not.
/// </summary>
public class HigherDamageEffectCondition : EffectCondition {
	public HigherDamageEffectCondition () {
		_description = "Your raw attack exceeds\nyour opponent's";
		_isMetReason = "overpowered";
	}

	public override bool IsMet(Card opposing) {
		return parent.parent.damage > opposing.damage;
	}
	
	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

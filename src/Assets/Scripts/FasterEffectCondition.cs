/// <summary>
/// Condition met only when the owning card's speed is strictly greater than the opposing card's; at
/// equal speeds it fails, unlike the as-fast-as condition.
/// </summary>
public class FasterEffectCondition : EffectCondition {
	public FasterEffectCondition () : this("faster") {}

	public FasterEffectCondition (string isMetReason) {
		_description = "You're faster than your\nopponent";
		_isMetReason = isMetReason;
	}

	public override bool IsMet(Card opposing) {
		return parent.parent.speed > opposing.speed;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

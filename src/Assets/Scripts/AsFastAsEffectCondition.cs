/// <summary>
/// Condition met when the card owning the effect, reached through parent.parent, has speed greater
/// than or equal to the opposing card's, so equal speeds count.
/// </summary>
public class AsFastAsEffectCondition : EffectCondition {
	public AsFastAsEffectCondition () : this("fast enough") {}

	public AsFastAsEffectCondition(string isMetReason) {
		_description = "You're at least as\nfast as your opponent";
		_isMetReason = isMetReason;
	}

	public override bool IsMet(Card opposing) {
		return parent.parent.speed >= opposing.speed;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

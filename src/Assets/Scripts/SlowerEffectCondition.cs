/// <summary>
/// Condition met only when the owning card's speed is strictly below the opposing card's; equal
/// speeds fail, and the default reason text is "too slow".
/// </summary>
public class SlowerEffectCondition : EffectCondition {
	public SlowerEffectCondition () : this("too slow") {}
	
	public SlowerEffectCondition (string isMetReason) {
		_description = "You're slower than your\nopponent";
		_isMetReason = isMetReason;
	}
	
	public override bool IsMet(Card opposing) {
		return parent.parent.speed < opposing.speed;
	}
	
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

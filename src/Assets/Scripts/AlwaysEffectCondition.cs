/// <summary>
/// Condition that is met for every opposing card; its null reason means Round's effect text gets no
/// " - reason" suffix.
/// </summary>
public class AlwaysEffectCondition : EffectCondition {
	public AlwaysEffectCondition () {
		_description = "Always";
		_isMetReason = null;
	}

	public override bool IsMet(Card opposing) {
		return true;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

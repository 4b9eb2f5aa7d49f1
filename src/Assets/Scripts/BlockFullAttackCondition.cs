/// <summary>
/// Condition met when the owning card's defence is at least the opposing card's attack.
/// </summary>
public class BlockFullAttackCondition : EffectCondition {
	/// <summary>
	/// When false, an opposing attack of zero never meets the condition; when true, protection 2
	/// against attack 0 counts as a full block.
	/// </summary>
	protected bool _appliesWhenAttackIsZero;

	public BlockFullAttackCondition() : this(false, "attack fully blocked") {}
	
	public BlockFullAttackCondition(bool appliesWhenAttackIsZero) : this(appliesWhenAttackIsZero, "attack fully blocked") {}

	public BlockFullAttackCondition(string isMetReason) : this(false, isMetReason) {}

	public BlockFullAttackCondition(bool appliesWhenAttackIsZero, string isMetReason) {
		_appliesWhenAttackIsZero = appliesWhenAttackIsZero;
		_description = "You fully block your\nopponent's attack";
		_isMetReason = isMetReason;
	}

	public override bool IsMet(Card opposing) {
		// The negated less-than equals protection >= opposing damage, so protection 3 against
		// attack 3 is met.
		return (_appliesWhenAttackIsZero || opposing.damage > 0) && !(parent.parent.protection < opposing.damage);
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

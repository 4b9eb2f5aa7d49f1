/// <summary>
/// Effect result that lowers damage received by a fixed amount; for a SELF effect Round negates the
/// -10 of a 10-point recovery into a +10 body-point change.
/// </summary>
public class RecoverEffectResult : EffectResult {
	protected int _bodyPointAmount;

	public RecoverEffectResult(string reason, int bodyPointAmount) {
		_bodyPointAmount = bodyPointAmount;
		_description = "Recover " + bodyPointAmount + " health from\n" + reason;
		_isMetDescription = reason;
	}

	public override int GetDamageReceivedDelta(Card card, Card opponentsCard) {
		return -_bodyPointAmount;
	}

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

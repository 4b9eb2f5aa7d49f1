/// <summary>
/// Effect result that adds a fixed amount to damage received; as a SELF effect Round turns 3 into a
/// -3 body-point change, and during a hit it enlarges a landing strike.
/// </summary>
public class TakeDamageEffectResult : EffectResult {
	protected int _damage;
	
	public TakeDamageEffectResult(string reason, string isMetDescription, int damage) {
		_damage = damage;
		_description = "Take " + damage + " damage from\n" + reason;
		_isMetDescription = isMetDescription;
	}
	
	public override int GetDamageReceivedDelta(Card card, Card opponentsCard) {
		return _damage;
	}
	
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

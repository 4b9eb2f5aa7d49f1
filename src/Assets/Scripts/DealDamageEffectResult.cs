/// <summary>
/// Effect result that adds a fixed amount to damage dealt; Round adds it to a landing during-hit
/// strike, or negates it into the opponent's body-point change.
/// </summary>
public class DealDamageEffectResult : EffectResult {
	protected int _damage;
	
	public DealDamageEffectResult(string reason, string isMetDescription, int damage) {
		_damage = damage;
		_description = "Deal " + damage + " damage with\n" + reason;
		_isMetDescription = isMetDescription;
	}

	public override int GetDamageDealtDelta(Card card, Card opponentsCard) {
		return _damage;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

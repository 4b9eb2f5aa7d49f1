/// <summary>
/// Effect result whose delta cancels the card's raw damage: attack 5 against defence 2 gives 3, the
/// delta is -3, and the total becomes 0.
/// </summary>
public class MissedEffectResult : EffectResult {
	public MissedEffectResult () {
		_description = "Miss altogether, doing\nno damage";
		_isMetDescription = "missed";
	}

	public override int GetDamageDealtDelta(Card card, Card opponentsCard) {
		return -card.GetDamageDealt(opponentsCard);
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

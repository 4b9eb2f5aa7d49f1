/// <summary>
/// Effect result that shifts a card's attack (the damage field) by a signed amount, never below
/// zero, and builds its two display texts from the amount's magnitude and the given owner word.
/// </summary>
public class AlterCardDamageEffectResult : EffectResult {
	protected int _alterAmount;

	public AlterCardDamageEffectResult(int alterAmount, string whose) {
		_alterAmount = alterAmount;

		if (alterAmount < 0) {
			_description = "Reduce attack of\n" + whose + " card by " + (-alterAmount);
			_isMetDescription = "Attack reduced by " + (-alterAmount);
		} else {
			_description = "Increase attack of\n" + whose + " card by " + alterAmount;
			_isMetDescription = "Attack increased by " + alterAmount;
		}
	}

	public override bool AlterCard(Card card) {
		int oldDamage = card.damage;
		
		card.damage += _alterAmount;
		if (card.damage < 0) {
			card.damage = 0;
		}
		
		// True only when the clamped value differs: damage 3 with amount -5 gives 0 and true, but
		// damage 0 with amount -5 stays 0 and returns false.
		if (card.damage != oldDamage) {
			return true;
		}

		return false;
	}
	
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

/// <summary>
/// Effect result that shifts a card's speed by a signed amount, keeping it within the SPEED_SLOWEST
/// to SPEED_FASTEST range that indexes Card.SPEED_NAMES.
/// </summary>
public class AlterCardSpeedEffectResult : EffectResult {
	protected int _alterAmount;

	public AlterCardSpeedEffectResult(int alterAmount, string whose) {
		_alterAmount = alterAmount;
		
		if (alterAmount < 0) {
			_description = "Reduce speed of\n" + whose + " card by " + (-alterAmount);
			_isMetDescription = "Speed reduced by " + (-alterAmount);
		} else {
			_description = "Increase speed of\n" + whose + " card by " + alterAmount;
			_isMetDescription = "Speed increased by " + alterAmount;
		}
	}
	
	public override bool AlterCard(Card card) {
		card.speed += _alterAmount;
		// Clamping happens after adding: speed 3 plus 2 gives 5, stored as 4; speed 1 minus 3
		// gives -2, stored as 0. True is returned even when clamping leaves the value unchanged.
		if (card.speed > Card.SPEED_FASTEST) {
			card.speed = Card.SPEED_FASTEST;
		}
		if (card.speed < Card.SPEED_SLOWEST) {
			card.speed = Card.SPEED_SLOWEST;
		}
		return true;
	}
	
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

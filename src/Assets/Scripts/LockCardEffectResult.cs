/// <summary>
/// Effect result that sets a card's remaining uses to zero, reporting true unless they were already
/// zero; a card at INFINITE (-1) is locked too.
/// </summary>
public class LockCardEffectResult : EffectResult {
	public LockCardEffectResult () {
		_description = "Prevent opponent from\nusing their card again";
		_isMetDescription = "Remaining available uses set to zero";
	}
	
	public override bool AlterCard(Card card) {
		if (card.remainingUses != 0) {
			card.remainingUses = 0;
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

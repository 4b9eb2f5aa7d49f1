/// <summary>
/// Effect result that adds a signed amount to a card's defence (the protection field) and describes
/// the change using the amount's magnitude.
/// </summary>
public class AlterCardProtectionEffectResult : EffectResult {
	protected int _alterAmount;

	public AlterCardProtectionEffectResult(int alterAmount, string whose) {
		_alterAmount = alterAmount;

		if (alterAmount < 0) {
			_description = "Reduce defence of\n" + whose + " card by " + (-alterAmount);
			_isMetDescription = "Defence reduced by " + (-alterAmount);
		} else {
			_description = "Increase defence of\n" + whose + " card by " + alterAmount;
			_isMetDescription = "Defence increased by " + alterAmount;
		}
	}
	
	public override bool AlterCard(Card card) {
		// No floor is applied, so defence can go negative, and true is returned even for an amount
		// of zero.
		card.protection += _alterAmount;
		return true;
	}
	
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

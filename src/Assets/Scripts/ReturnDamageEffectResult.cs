/// <summary>
/// Effect result adding a percentage of the opposing card's raw attack, not of the net hit, to
/// damage dealt; the int cast truncates, so 50 percent of 5 adds 2.
/// </summary>
public class ReturnDamageEffectResult : EffectResult {
	protected int _percent;
	
	public ReturnDamageEffectResult(string reason, string isMetDescription, int percent) {
		_percent = percent;
		_description = "Return " + _percent + "% of opponent's\ndamage; " + reason;
		_isMetDescription = isMetDescription;
	}
	
	public override int GetDamageDealtDelta(Card card, Card opponentsCard) {
		int delta = (int) (_percent / 100f * opponentsCard.damage);
		return delta;
	}
		
	/** PlayerPrefsSerializable Methods **/
	
	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

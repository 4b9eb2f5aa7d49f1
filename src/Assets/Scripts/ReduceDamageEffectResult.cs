/*
 * Effect result that lowers damage received by a percentage of the raw hit between the two cards;
 * the shorter constructors fill in default texts from the percent.
 */
using UnityEngine;

public class ReduceDamageEffectResult : EffectResult {
	protected int _percent;
	
	public ReduceDamageEffectResult(int percent) : this(percent, "Reduces damage\ntaken by " + percent + "%") {
	}

	public ReduceDamageEffectResult(int percent, string description) : this(percent, description, "damage reduced by " + percent + "%") {
	}

	public ReduceDamageEffectResult(int percent, string description, string isMetDescription) {
		_percent = percent;
		_description = description;
		_isMetDescription = isMetDescription;
	}
	
	public override int GetDamageReceivedDelta(Card card, Card opponentsCard) {
		int damage = card.GetDamageReceived(opponentsCard);
		// Percent of the raw damage, cast toward zero: 50 percent of 3 is 1.5, truncated to 1, so
		// -1 is returned.
		int damageDelta = (int)(_percent / 100f * damage);
		return -damageDelta;
	}

	/** PlayerPrefsSerializable Methods **/

	public override void Save (string keyPrefix) {
	}
	
	public override void Load (string keyPrefix) {
	}
}

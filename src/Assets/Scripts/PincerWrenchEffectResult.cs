/*
 * Halves a card's damage by integer division and returns true only if the value changed.
 */
using UnityEngine;

public class PincerWrenchEffectResult : EffectResult {
	public PincerWrenchEffectResult() {
		_description = "Reduce attack of an\nearwig's pincer by 50%";
		_isMetDescription = "Attack reduced by 50%";
	}
	
	public override bool AlterCard(Card card) {
		int old = card.damage;
		
		// Rounds toward zero: 5 becomes 2, while 1 becomes 0; a damage of 0 stays 0 and returns
		// false.
		card.damage /= 2;

		if (card.damage != old) {
			return true;
		} else {
			return false;
		}
	}
	
	public override void Save(string keyPrefix) {}
	
	public override void Load(string keyPrefix) {}
}

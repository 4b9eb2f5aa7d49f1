/*
 * Defines the "go_for_the_head" enemy-specific card with 2 damage, 2 protection, medium speed, 2
 * uses, a 3-round rest and the "earwig" icon. Its after-hit effect applies an
 * AlterCardSpeedEffectResult of -1 to the opponent's card, gated by an AsFastAsEffectCondition.
 */
using UnityEngine;

public class GoForTheHeadCard : EighthContinentCard {

	public GoForTheHeadCard() {
		id = "go_for_the_head";
		name = "Go for the Head";
		label = "Go for\nthe Head";
		description = "Antennea and brains: two good reasons to\ntarget the head. ";
		type = EighthContinentCard.TYPE_ENEMY_SPECIFIC;
		damage = 2;
		protection = 2;
		speed = Card.SPEED_MEDIUM;
		maxUses = 2;
		cooldown = 3;
		iconElementName = "earwig"; // an icon to highlight the head in question
		
		// this effect applies to insects only
		afterHitEffect = new Effect();
		afterHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENTS_CARD;
		afterHitEffect.result = new AlterCardSpeedEffectResult(-1, "opponent's");
		afterHitEffect.condition = new AsFastAsEffectCondition();
	}
	
	/**
	 * Overriding default behavior of generic enemy specific card.
	 */
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Only the five earwig ids pass, fewer than the eleven accepted by the go_for_the_gaps
		// card; any other id returns false.
		if ("earwig_nymphs".Equals(opponentParticipantId) ||
		    "weak_female_earwig".Equals(opponentParticipantId) ||
		    "strong_female_earwig".Equals(opponentParticipantId) ||
		    "weak_male_earwig".Equals(opponentParticipantId) ||
		    "strong_male_earwig".Equals(opponentParticipantId) ) {
			return true;
		}
		else {
			return false;
		}
	}
	
}

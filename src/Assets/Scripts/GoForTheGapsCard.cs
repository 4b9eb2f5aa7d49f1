/*
 * Defines the "go_for_the_gaps" enemy-specific card with 3 damage, no protection, medium speed, 2
 * uses and a 3-round rest. Its after-hit effect always applies an AlterCardProtectionEffectResult
 * of -2 to the opponent's card and plays a splat sound. AppliesToOpponent replaces the base rule
 * for enemy-specific cards with a fixed list of eleven participant ids.
 */
using UnityEngine;

public class GoForTheGapsCard : EighthContinentCard {

	public GoForTheGapsCard() {
		id = "go_for_the_gaps";
		name = "Go For The Gaps";
		label = "Go For\nThe Gaps";
		description = "Target the weak spots in the insect's exoskeleton.";
		type = EighthContinentCard.TYPE_ENEMY_SPECIFIC;
		damage = 3;
		protection = 0;
		speed = Card.SPEED_MEDIUM;
		maxUses = 2;
		cooldown = 3;

		// this effect applies to insects only
		afterHitEffect = new Effect();
		afterHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENTS_CARD;
		afterHitEffect.result = new AlterCardProtectionEffectResult(-2, "opponent's");
		afterHitEffect.condition = new AlwaysEffectCondition();
		afterHitEffect.soundEffectResourceId = "sounds/scavange/bloody_guts_splat_004";
	}

	/**
	 * Overriding default behavior of generic enemy specific card.
	 */
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Matching is exact and case-sensitive; a null id matches nothing, because string.Equals
		// returns false for null.
		if ("earwig_nymphs".Equals(opponentParticipantId) ||
		    "weak_female_earwig".Equals(opponentParticipantId) ||
		    "strong_female_earwig".Equals(opponentParticipantId) ||
		    "weak_male_earwig".Equals(opponentParticipantId) ||
		    "strong_male_earwig".Equals(opponentParticipantId) ||
		    "giant_moth".Equals(opponentParticipantId) ||
		    "weak_crane_fly".Equals(opponentParticipantId) ||
		    "normal_crane_fly".Equals(opponentParticipantId) ||
		    "strong_crane_fly".Equals(opponentParticipantId) ||
		    "dust_mites".Equals(opponentParticipantId) || 
		    "centipede".Equals(opponentParticipantId) ) {
			return true;
		}
		else {
			return false;
		}
	}
}

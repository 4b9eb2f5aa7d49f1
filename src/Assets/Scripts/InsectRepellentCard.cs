/*
 * Defines the single-use, fast "insect_repellent" enemy-specific card with its own icon and a
 * squirt sound. Its during-hit effect targets the card's own side, always applies, and carries a
 * ReduceDamageEffectResult of 100 whose text says all damage is avoided.
 */
using UnityEngine;

public class InsectRepellentCard : EighthContinentCard {

	public InsectRepellentCard() {
		id = "insect_repellent";
		name = "Insect Repellent";
		label = "Insect\nRepellent";
		description = "A squirt of this noxious chemical should repulse any insect!";
		type = EighthContinentCard.TYPE_ENEMY_SPECIFIC;
		damage = 2;
		protection = 0;
		speed = Card.SPEED_FAST;
		// No cooldown is set here, so the card keeps its inherited value.
		maxUses = 1;
		iconElementName = "insect_repellent";
		attackSoundEffectResourceId = "sounds/squirt";
		
		// this effect applies to insects
		duringHitEffect = new Effect();
		duringHitEffect.appliesTo = Effect.APPLIES_TO_SELF;
		duringHitEffect.result = new ReduceDamageEffectResult(100, "Opponent recoils;\nyou avoid all damage");
		duringHitEffect.condition = new AlwaysEffectCondition();
	}

	/**
	 * Overriding default behavior of generic enemy specific card.
	 */
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Accepts the same eleven participant ids as the go_for_the_gaps card; any other id, null
		// included, returns false.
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

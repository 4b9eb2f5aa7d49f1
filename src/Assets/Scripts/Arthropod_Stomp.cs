/*
 * Defines an enemy-specific card whose constructor fixes its stats and attaches a during-hit
 * effect whose result is ReduceDamageEffectResult and whose condition is FasterEffectCondition;
 * AppliesToOpponent ties the card to a single opponent id.
 */
using System;

public class ArthropodStompCard : EighthContinentCard {
	public ArthropodStompCard() : base() {
		id = "arthropod_stomp";
		
		name = "Arthropod Stomp";
		label = "Arthropod\nStomp";
		description = "A stunning stomp that can nullify your\nopponent's strike (if you're fast enough)!";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 6;
		protection = 0;
		speed = 2;
		maxUses = 2;
		cooldown = 3;
		
		hitSoundEffectResourceId = "sounds/bite_1";
		duringHitEffect = new Effect();
		duringHitEffect.appliesTo = 0;
		duringHitEffect.result = new ReduceDamageEffectResult(100, "Stun opponent;\navoiding all damage");
		duringHitEffect.condition = new FasterEffectCondition();
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Equals is called on the literal, so a null id returns false instead of throwing, and any
		// other id, including one cased differently, also gives false.
		if("earwig_nymphs".Equals(opponentParticipantId)){
			return true;
		}			
		
		return false;
	}
}

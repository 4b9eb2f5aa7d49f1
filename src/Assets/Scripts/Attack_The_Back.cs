/*
 * Defines an enemy-specific card that matches only the "centipede" opponent id; its constructor
 * sets its stats, the "centipede" icon element and a during-hit ReduceDamageEffectResult with an
 * AsFastAsEffectCondition.
 */
using System;

public class AttackTheBackCard : EighthContinentCard {
	public AttackTheBackCard() : base() {
		id = "attack_the_back";
		
		name = "Attack the Back";
		label = "Attack\nThe Back";
		description = "Leap onto the centipede's vulnerable back to\navoid it's venomous pincers.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 2;
		protection = 3;
		speed = 2;
		maxUses = 3;
		cooldown = 3;
		
		hitSoundEffectResourceId = "sounds/thump";
		
		// Sets the iconElementName property inherited from EighthContinentCard.
		iconElementName = "centipede";
		
		duringHitEffect = new Effect();
		duringHitEffect.appliesTo = 0;
		duringHitEffect.result = new ReduceDamageEffectResult(100);
		duringHitEffect.condition = new AsFastAsEffectCondition();
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId) {
		if("centipede".Equals(opponentParticipantId)){
			return true;
		}			
		
		return false;
	}
}

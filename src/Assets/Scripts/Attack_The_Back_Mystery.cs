/*
 * Has the same stats, during-hit effect and opponent match as AttackTheBackCard, but its own id, a
 * description that names no beast, and the "centipede_mystery" icon element.
 */
using System;

public class AttackTheBackMysteryCard : EighthContinentCard {
	public AttackTheBackMysteryCard() : base() {
		id = "attack_the_back_mystery";
		
		name = "Attack the Back";
		label = "Attack\nThe Back";
		description = "Leap onto an unknown beast's\nvulnerable back.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 2;
		protection = 3;
		speed = 2;
		maxUses = 3;
		cooldown = 3;
		
		hitSoundEffectResourceId = "sounds/thump";
		
		iconElementName = "centipede_mystery";
		
		duringHitEffect = new Effect();
		duringHitEffect.appliesTo = 0;
		duringHitEffect.result = new ReduceDamageEffectResult(100);
		duringHitEffect.condition = new AsFastAsEffectCondition();
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Matches the same "centipede" id as AttackTheBackCard, so both cards apply to that
		// opponent.
		if("centipede".Equals(opponentParticipantId)){
			return true;
		}			
		
		return false;
	}
}

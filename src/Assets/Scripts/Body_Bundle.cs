/*
 * Defines an enemy-specific card with high protection and low damage that applies to three crane
 * fly opponent ids; its constructor sets no label and no during-hit effect.
 */
using System;

public class BodyBundleCard : EighthContinentCard {
	public BodyBundleCard() : base() {
		id = "body_bundle";
		
		name = "Body Bundle";
		description = "Crane flies have no stinger, so tackling\ntheir body is safe.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 1;
		protection = 5;
		speed = 2;
		maxUses = 2;
		cooldown = 3;
		
		iconElementName = "crane_fly";
		hitSoundEffectResourceId = "sounds/thump";
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId) {
		// Matches any of the three ids exactly, and Equals called on each literal gives false for
		// a null id.
		if("weak_crane_fly".Equals(opponentParticipantId) ||
			"normal_crane_fly".Equals(opponentParticipantId) || 
			"strong_crane_fly".Equals(opponentParticipantId)) {

			return true;
		}
		
		return false;
	}
}

/*
 * Builds a card for use against crane flies with 4 damage, 2 protection and speed 3. It can be
 * used twice, has a cooldown of 3 and plays a blood-splat sound on hit. It carries no hit effects
 * of its own.
 */
using System;
using UnityEngine;

public class SmackInTheChopsCard : EighthContinentCard
{
	public SmackInTheChopsCard() : base()
	{
		id = "smack_in_the_chops";
		name = "Smack in the Chops";
		label = "Smack in\nthe Chops";
		description = "Crane flies have non-piercing mouthparts,\nso target them there.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 4;
		protection = 2;
		speed = 3;
		maxUses = 2;
		cooldown = 3;
		iconElementName = "crane_fly";
		hitSoundEffectResourceId = "sounds/scavenge/blood_splat_2";
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId)
	{
		// Only these three crane fly participant ids make the card available.
		if ("weak_crane_fly".Equals(opponentParticipantId)
			|| "normal_crane_fly".Equals(opponentParticipantId)
			|| "strong_crane_fly".Equals(opponentParticipantId))
		{
			return true;
		}
		
		return false;
	}
}

/*
 * Builds a one-use card that deals no damage and gives 6 protection. After a hit it always locks
 * the opponent's card and plays a whine sound. It is offered only against the participant id
 * "feral_hound".
 */
using System;
using UnityEngine;

public class MansBestFriendCard : EighthContinentCard
{
	public MansBestFriendCard() : base()
	{
		id = "mans_best_friend";
		name = "Man's Best Friend";
		label = "Man's Best\nFriend";
		description = "A few soothing words will pacify\neven the most frenzied of canines.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 0;
		protection = 6;
		speed = 2;
		maxUses = 1;
		iconElementName = "attack_dog";

		// The condition always holds, so any hit by this card locks the opposing card.
		afterHitEffect = new Effect();
		afterHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENTS_CARD;
		afterHitEffect.result = new LockCardEffectResult();
		afterHitEffect.condition = new AlwaysEffectCondition();
		afterHitEffect.soundEffectResourceId = "sounds/dog_whine";
	}

	public override bool AppliesToOpponent(string opponentParticipantId)
	{
		if ("feral_hound".Equals(opponentParticipantId))
		{
			return true;
		}

		return false;
	}
}

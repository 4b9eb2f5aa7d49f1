/*
 * Builds a card against earwigs that deals 2 damage and can be used twice with a cooldown of 3.
 * Before the hit, it checks whether the opponent's card is a pincer attack and, if so, halves that
 * card's damage. It applies only to the five earwig participant ids listed. The same file also
 * declares an abstract card that holds a sized container.
 */
using System;
using UnityEngine;

public class PincerWrenchCard : EighthContinentCard
{
	public PincerWrenchCard() : base()
	{
		id = "pincer_wrench";
		name = "Pincer Wrench";
		label = "Pincer\nWrench";
		description = "Earwigs' pincers are non-venomous; a firm\nwrench will reduce their effectiveness.";
		type = Card.TYPE_ENEMY_SPECIFIC;
		damage = 2;
		protection = 2;
		speed = 2;
		maxUses = 2;
		cooldown = 3;
		iconElementName = "earwig";
		
		// The effect runs before the hit, so a halved pincer damage is already in place when
		// damage is resolved.
		beforeHitEffect = new Effect();
		beforeHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENTS_CARD;
		beforeHitEffect.result = new PincerWrenchEffectResult();
		beforeHitEffect.condition = new PincerWrenchEffectCondition();
		beforeHitEffect.soundEffectResourceId = "sounds/horror_bone_break_snap_002";
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId)
	{
		if ("earwig_nymphs".Equals(opponentParticipantId)
			|| "weak_female_earwig".Equals(opponentParticipantId)
		    || "strong_female_earwig".Equals(opponentParticipantId)
			|| "weak_male_earwig".Equals(opponentParticipantId)
		    || "strong_male_earwig".Equals(opponentParticipantId))
		{
			return true;
		}
		
		return false;
	}
}

/// <summary>
/// Subclasses must implement UpdateContainerLayout; the container is set from outside and may be
/// null until then.
/// </summary>
public abstract class SizedFContainerCard : Card {
	protected SizedFContainer _container;

	public abstract void UpdateContainerLayout();
	
	public SizedFContainerCard() {}
	
	public SizedFContainer container {
		get { return _container; }
		set { _container = value; }
	}
}

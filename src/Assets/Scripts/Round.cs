/*
 * Resolves one exchange between two cards into an ordered list of RoundEvents, only recording
 * body-point changes on the events. Before-hit effects run first and may alter card stats at once;
 * then speed decides who strikes first, each strike is attack minus defence adjusted by during-hit
 * effects, and after-hit effects come last. Effect texts come from GetCardEffectDescription.
 */
using System.Collections.Generic;
using UnityEngine;

public class Round {
	protected Card attackerCard;
	protected Card defenderCard;

	public Round(Card attackerCard, Card defenderCard) {
		this.attackerCard = attackerCard;
		this.defenderCard = defenderCard;
	}

	/** events **/

	public List<RoundEvent> GetRoundEventList() {
		List<RoundEvent> roundEventList = new List<RoundEvent>();

		// Before speed is known, "faster" is just the attacker and "slower" the defender; the
		// roles are reassigned below.
		Card fasterCard = attackerCard;
		Card slowerCard = defenderCard;

		// Both conditions are checked before either effect runs, so an alteration by the
		// attacker's effect cannot change whether the defender's effect fires.
		bool firstBeforeHitEffectApplies = fasterCard.beforeHitEffect != null && fasterCard.beforeHitEffect.condition.IsMet(slowerCard);
		bool secondBeforeHitEffectApplies = slowerCard.beforeHitEffect != null && slowerCard.beforeHitEffect.condition.IsMet(fasterCard);

		if (firstBeforeHitEffectApplies) {
			if (fasterCard.beforeHitEffect.appliesTo == Effect.APPLIES_TO_OWN_CARD) {
				// Card-targeting before-hit effects change stats right away, so the speed
				// comparison and damage below see the altered values; the event is added whether
				// or not anything changed.
				bool cardAltered = fasterCard.beforeHitEffect.result.AlterCard(fasterCard);
				RoundEvent roundEvent = new RoundEvent();
				roundEvent.affectedCard = fasterCard;
				roundEvent.description = fasterCard.beforeHitEffect.result.isMetDescription + " for card '" + fasterCard.name + "'";
				roundEvent.isCardContainerUpdateRequired = true;
				roundEventList.Add(roundEvent);
			} else if (fasterCard.beforeHitEffect.appliesTo == Effect.APPLIES_TO_OPPONENTS_CARD) {
				bool cardAltered = fasterCard.beforeHitEffect.result.AlterCard(slowerCard);
				RoundEvent roundEvent = new RoundEvent();
				roundEvent.affectedCard = slowerCard;
				roundEvent.description = fasterCard.beforeHitEffect.result.isMetDescription + " for card '" + slowerCard.name + "'";
				roundEvent.isCardContainerUpdateRequired = true;
				roundEventList.Add(roundEvent);
			} else {
				// SELF and OPPONENT effects become body-point events; any other code yields a
				// text-only event.
				roundEventList.Add(CreateCardEffectRoundEvent(fasterCard, slowerCard, fasterCard.beforeHitEffect));
			}
		}
		if (secondBeforeHitEffectApplies) {
			if (slowerCard.beforeHitEffect.appliesTo == Effect.APPLIES_TO_OWN_CARD) {
				bool cardAltered = slowerCard.beforeHitEffect.result.AlterCard(slowerCard);
				RoundEvent roundEvent = new RoundEvent();
				roundEvent.affectedCard = slowerCard;
				roundEvent.description = slowerCard.beforeHitEffect.result.isMetDescription + " for card '" + slowerCard.name + "'";
				roundEvent.isCardContainerUpdateRequired = true;
				roundEventList.Add(roundEvent);
			} else if (slowerCard.beforeHitEffect.appliesTo == Effect.APPLIES_TO_OPPONENTS_CARD) {
				bool cardAltered = slowerCard.beforeHitEffect.result.AlterCard(fasterCard);
				RoundEvent roundEvent = new RoundEvent();
				roundEvent.affectedCard = fasterCard;
				roundEvent.description = slowerCard.beforeHitEffect.result.isMetDescription + " for card '" + fasterCard.name + "'";
				roundEvent.isCardContainerUpdateRequired = true;
				roundEventList.Add(roundEvent);
			} else {
				roundEventList.Add(CreateCardEffectRoundEvent(slowerCard, fasterCard, slowerCard.beforeHitEffect));
			}
		}

		// Speed is compared after before-hit alterations, and ties go to the attacker: speed 2
		// against 2 lets the attacker strike first.
		if (attackerCard.speed >= defenderCard.speed) {
			fasterCard = attackerCard;
			slowerCard = defenderCard;
		} else {
			fasterCard = defenderCard;
			slowerCard = attackerCard;
		}

		roundEventList.Add(new RoundEvent(null, 0, fasterCard.deck.owner.shortName + " is faster and strikes first"));

		// From here the two flags mean that the faster and the slower card's during-hit effects
		// apply.
		firstBeforeHitEffectApplies = fasterCard.duringHitEffect != null && fasterCard.duringHitEffect.condition.IsMet(slowerCard);
		secondBeforeHitEffectApplies = slowerCard.duringHitEffect != null && slowerCard.duringHitEffect.condition.IsMet(fasterCard);

		int damageDealt = fasterCard.GetDamageDealt(slowerCard);
		string damageDealtEffectDescription = null;
		// A positive result with zero attack can only come from negative defence (0 minus -2 is
		// 2), and a card with no attack deals nothing.
		if (damageDealt > 0 && fasterCard.damage == 0) {
			damageDealt = 0; // NOTE: need to do this because subtraction yields negative number
		}
		// During-hit adjustments only touch a strike that already lands; a bonus does nothing
		// against a fully blocked hit.
		if (damageDealt > 0) {
			if (firstBeforeHitEffectApplies && fasterCard.duringHitEffect.appliesTo == Effect.APPLIES_TO_OPPONENT) {
				damageDealt += fasterCard.duringHitEffect.result.GetDamageDealtDelta(fasterCard, slowerCard);
				damageDealtEffectDescription = GetCardEffectDescription(fasterCard.duringHitEffect);
			}
			// The defender's self effect is named in the text only when it changed the value.
			if (secondBeforeHitEffectApplies && slowerCard.duringHitEffect.appliesTo == Effect.APPLIES_TO_SELF) {
				int prevDamageDealt = damageDealt;
				damageDealt += slowerCard.duringHitEffect.result.GetDamageReceivedDelta(slowerCard, fasterCard);
				if (damageDealt != prevDamageDealt) {
					if (damageDealtEffectDescription != null) {
						damageDealtEffectDescription += "; " + GetCardEffectDescription(slowerCard.duringHitEffect);
					} else {
						damageDealtEffectDescription = GetCardEffectDescription(slowerCard.duringHitEffect);
					}
				}
			}
		}
		// Worked case: attack 5 against defence 2 gives 3, a +2 bonus makes 5, a 50 percent
		// reduction of the raw 3 subtracts 1, and an event of -4 is added.
		if (damageDealt > 0) {
			RoundEvent roundEvent = new RoundEvent();
			roundEvent.affectedParticipant = slowerCard.deck.owner;
			roundEvent.bodyPointEffect = -damageDealt;
			roundEvent.description = damageDealtEffectDescription;
			roundEvent.soundEffectResourceId = fasterCard.hitSoundEffectResourceId;
			roundEventList.Add(roundEvent);
		} else if (fasterCard.damage > 0) {
			if (damageDealtEffectDescription == null) {
				damageDealtEffectDescription = "attack blocked!";
			}
			roundEventList.Add(new RoundEvent(slowerCard.deck.owner, 0, damageDealtEffectDescription, "sounds/block", true));
		} else {
			roundEventList.Add(new RoundEvent(slowerCard.deck.owner, 0, null));
		}

		// The return strike mirrors the one above with roles swapped and is always computed here;
		// only the list order puts it after the first.
		int damageReceived = slowerCard.GetDamageDealt(fasterCard);
		string damageReceivedEffectDescription = null;
		if (damageReceived > 0 && slowerCard.damage == 0) {
			damageReceived = 0; // NOTE: need to do this because subtraction yields negative number
		}
		if (damageReceived > 0) {
			// The slower card's opponent-targeting effect adds to its strike and the faster card's
			// self effect adjusts what it receives, by the same rules as the first strike.
			if (secondBeforeHitEffectApplies && slowerCard.duringHitEffect.appliesTo == Effect.APPLIES_TO_OPPONENT) {
				damageReceived += slowerCard.duringHitEffect.result.GetDamageDealtDelta(slowerCard, fasterCard);
				damageReceivedEffectDescription = GetCardEffectDescription(slowerCard.duringHitEffect);
			}
			if (firstBeforeHitEffectApplies && fasterCard.duringHitEffect.appliesTo == Effect.APPLIES_TO_SELF) {
				int prevDamageReceived = damageReceived;
				damageReceived += fasterCard.duringHitEffect.result.GetDamageReceivedDelta(fasterCard, slowerCard);
				if (damageReceived != prevDamageReceived) {
					if (damageReceivedEffectDescription != null) {
						damageReceivedEffectDescription += "; " + GetCardEffectDescription(fasterCard.duringHitEffect);
					} else {
						damageReceivedEffectDescription = GetCardEffectDescription(fasterCard.duringHitEffect);
					}
				}
			}
		}
		if (damageReceived > 0) {
			RoundEvent roundEvent = new RoundEvent();
			roundEvent.affectedParticipant = fasterCard.deck.owner;
			roundEvent.bodyPointEffect = -damageReceived;
			roundEvent.description = damageReceivedEffectDescription;
			roundEvent.soundEffectResourceId = slowerCard.hitSoundEffectResourceId;
			roundEventList.Add(roundEvent);
		} else if (slowerCard.damage > 0) {
			if (damageReceivedEffectDescription == null) {
				damageReceivedEffectDescription = "attack blocked!";
			}
			roundEventList.Add(new RoundEvent(fasterCard.deck.owner, 0, damageReceivedEffectDescription, "sounds/block", true));
		} else {
			roundEventList.Add(new RoundEvent(fasterCard.deck.owner, 0, null));
		}

		// After-hit conditions see stats as left by before-hit effects; these effects go through
		// CreateCardEffectRoundEvent, so card-targeting ones are not applied here but carried in
		// the event's cardEffect.
		firstBeforeHitEffectApplies = fasterCard.afterHitEffect != null && fasterCard.afterHitEffect.condition.IsMet(slowerCard);
		secondBeforeHitEffectApplies = slowerCard.afterHitEffect != null && slowerCard.afterHitEffect.condition.IsMet(fasterCard);
		
		if (firstBeforeHitEffectApplies) {
			roundEventList.Add(CreateCardEffectRoundEvent(fasterCard, slowerCard, fasterCard.afterHitEffect));
		}
		if (secondBeforeHitEffectApplies) {
			roundEventList.Add(CreateCardEffectRoundEvent(slowerCard, fasterCard, slowerCard.afterHitEffect));
		}

		return roundEventList;
	}

	/// <summary>
	/// firstCard owns the effect and secondCard is the opposing card.
	/// </summary>
	protected RoundEvent CreateCardEffectRoundEvent(Card firstCard, Card secondCard, Effect effect) {
		RoundEvent roundEvent = new RoundEvent();
		roundEvent.soundEffectResourceId = effect.soundEffectResourceId;
		if (effect.appliesTo == Effect.APPLIES_TO_SELF) {
			roundEvent.affectedParticipant = firstCard.deck.owner;
			// Deltas are negated into body-point changes: a 10-point recovery gives +10, a 3-point
			// take-damage result gives -3.
			roundEvent.bodyPointEffect = -effect.result.GetDamageReceivedDelta(firstCard, secondCard);
			roundEvent.description = GetCardEffectDescription(effect);
		} else if (effect.appliesTo == Effect.APPLIES_TO_OPPONENT) {
			roundEvent.affectedParticipant = secondCard.deck.owner;
			// A dealt delta of 4 becomes -4 on the opposing participant.
			roundEvent.bodyPointEffect = -effect.result.GetDamageDealtDelta(firstCard, secondCard);
			roundEvent.description = GetCardEffectDescription(effect);
		} else if (effect.appliesTo == Effect.APPLIES_TO_OWN_CARD) {
			roundEvent.affectedCard = firstCard;
			roundEvent.cardEffect = effect;
			roundEvent.description = effect.result.isMetDescription + " for card '" + firstCard.name + "'";
		} else if (effect.appliesTo == Effect.APPLIES_TO_OPPONENTS_CARD) {
			roundEvent.affectedCard = secondCard;
			roundEvent.cardEffect = effect;
			roundEvent.description = effect.result.isMetDescription + " for card '" + secondCard.name + "'";
		} else {
			// Unknown target codes produce an event with text only.
			roundEvent.description = GetCardEffectDescription(effect);
		}
		return roundEvent;
	}

	/// <summary>
	/// Joins the result's isMetDescription with the condition's reason after " - " when the reason
	/// is non-empty, as in "missed - too slow"; with no reason only the description is used.
	/// </summary>
	protected string GetCardEffectDescription(Effect effect) {
		string description = effect.result.isMetDescription;
		string isMetReason = effect.condition.isMetReason;
		string result = description;
		if (isMetReason != null && isMetReason.Length > 0) {
			result += " - " + isMetReason;
		}
		return result;
	}
}

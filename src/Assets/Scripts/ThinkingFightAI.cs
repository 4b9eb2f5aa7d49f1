using System;
using System.Collections.Generic;

/// <summary>
/// Scores a random sample of the playable cards. availableCardList is scratch state that every
/// selection rebuilds and then uses up.
/// </summary>
public class ThinkingFightAI : FightAI {	
	public const int ATTACKING_ATTITUDE_RANDOM = -1;
	public const int ATTACKING_ATTITUDE_DEFENSIVE = 0;
	public const int ATTACKING_ATTITUDE_BALANCED = 1;
	public const int ATTACKING_ATTITUDE_AGGRESSIVE = 2;
	
	protected int _percentOfAvailableCardsToConsider;
	protected int _attackingAttitude;
	
	private List<EighthContinentCard> availableCardList = new List<EighthContinentCard>();
	
	/// <summary>
	/// Considers half the playable cards with a balanced attitude.
	/// </summary>
	public ThinkingFightAI() : this(50, ATTACKING_ATTITUDE_BALANCED) {}
	
	public ThinkingFightAI(int percentOfAvailableCardsToConsider, int attackingAttitude) {
		if((percentOfAvailableCardsToConsider >= 0) && (percentOfAvailableCardsToConsider <= 100)) {
			_percentOfAvailableCardsToConsider = percentOfAvailableCardsToConsider;
		} else {
			_percentOfAvailableCardsToConsider = 50;
		}
		
		_attackingAttitude = attackingAttitude;
	}
	
	// -----------------------------------
	// Public: FightAI
	// -----------------------------------
	public Card SelectAttackingCard(Participant me, Participant them) {
		if((_percentOfAvailableCardsToConsider == 0) || (_attackingAttitude == ATTACKING_ATTITUDE_RANDOM)) {
			return SelectRandomCard(me.deck);
		}
				
		int actualAttackingAttitude = _attackingAttitude;
		
		// If I (me) am dying, play defensive no matter what
		if(me.bodyPoints < (me.maxBodyPoints / 5)) {
			actualAttackingAttitude = ATTACKING_ATTITUDE_DEFENSIVE;
		} 
		// If they (opponent) is dying, play more aggressive
		else if(them.bodyPoints < (them.maxBodyPoints / 5)) {
			if(actualAttackingAttitude == ATTACKING_ATTITUDE_DEFENSIVE) {
				actualAttackingAttitude = ATTACKING_ATTITUDE_BALANCED;
			} else {
				actualAttackingAttitude = ATTACKING_ATTITUDE_AGGRESSIVE;
			}
		}
		
		DetermineAvailableCardList(me.deck);
		
		// Truncates: 50% of 7 playable cards gives 3.
		int numCardsToConsider = (int)((((float)_percentOfAvailableCardsToConsider) / 100f) * availableCardList.Count);
		// Forces every card to be considered whatever the float rounding gives.
		if(_percentOfAvailableCardsToConsider == 100) {
			numCardsToConsider = availableCardList.Count;
		}
		
		if(numCardsToConsider < 2) {
			// If we're only considering one card, no point in doing all the card-evaluation stuff
			return SelectRandomCard(me.deck);
		} 
		
		// Otherwise, pick a random amount of cards from the available card list
		Card returnCard = null;
		int highestScore = int.MinValue;
		for(int i = 0; i < numCardsToConsider; i++) {
			int randomIndex = UnityEngine.Random.Range(0, availableCardList.Count);
			Card randomCard = availableCardList[randomIndex];
			// Removing the pick samples without replacement, so no card is scored twice.
			availableCardList.RemoveAt(randomIndex);
			
			int cardScore = int.MinValue;
			if(actualAttackingAttitude == ATTACKING_ATTITUDE_DEFENSIVE) {
				// Defensive play is based mostly on protection, some on damage
				cardScore = randomCard.protection + (randomCard.damage / 2);
			} 
			else if(actualAttackingAttitude == ATTACKING_ATTITUDE_BALANCED) {
				// Balanced play weighs damage and protection equally... but 
				// subtract points from the score if our damage is low, so we 
				// don't end up dying
				cardScore = randomCard.damage + randomCard.protection;
				if(randomCard.damage == 0) {
					cardScore-=6;
				} 
				else if(randomCard.damage == 1) {
					cardScore-=3;
				}
			} 
			else if(actualAttackingAttitude == ATTACKING_ATTITUDE_AGGRESSIVE) {
				// Aggressive play is based mostly on damage, some on protection... but 
				// subtract points from the score if our damage is low, so we 
				// don't end up dying				
				cardScore = randomCard.damage + (randomCard.protection / 2);
				if(randomCard.damage == 0) {
					cardScore-=10;
				} 
				else if(randomCard.damage == 1) {
					cardScore-=4;
				}
			}
			
			// The strict comparison keeps the earliest sampled card when scores tie.
			if(cardScore > highestScore) {
				returnCard = randomCard;
				highestScore = cardScore;
			}
		}
		
		return returnCard;
	}
	
	public Card SelectDefendingCard(Participant me, Participant them, Card attackingCard) {		
		// Unlike attacking, a random attitude does not skip scoring here; only a zero percentage
		// does.
		if(_percentOfAvailableCardsToConsider == 0) {
			return SelectRandomCard(me.deck);
		}
		
		DetermineAvailableCardList(me.deck);
		
		int numCardsToConsider = (int)((((float)_percentOfAvailableCardsToConsider) / 100f) * availableCardList.Count);
		
		if(_percentOfAvailableCardsToConsider == 100) {
			numCardsToConsider = availableCardList.Count;
		}
		
		if(numCardsToConsider < 2) {
			// If we're only considering one card, no point in doing all the card-evaluation stuff			
			return SelectRandomCard(me.deck);
		} 
		
		// Otherwise, pick a random amount of cards from the available card list
		// and for each, count up how many body points we'll lose and determine what the best
		// choice is
		Card returnCard = null;
		int lowestScore = int.MinValue;
		for(int i = 0; i < numCardsToConsider; i++) {
			int randomIndex = UnityEngine.Random.Range(0, availableCardList.Count);
			Card randomCard = availableCardList[randomIndex];
			availableCardList.RemoveAt(randomIndex);
			
			// Simulates the exchange to get each side's body point change before choosing.
			Round round = new Round(attackingCard, randomCard);
			List<RoundEvent> roundEvents = round.GetRoundEventList();
			
			int roundScore = 0;
			int meBodyPointEffect = 0;
			int themBodyPointEffect = 0;
			for(int j = 0; j < roundEvents.Count; j++) {
				RoundEvent event_ = roundEvents[j];
				
				if(event_.affectedParticipant == me) {
					meBodyPointEffect+=event_.bodyPointEffect;
				} else if(event_.affectedParticipant == them) {
					themBodyPointEffect+=event_.bodyPointEffect;
				}
			}
			
			// 1. Any negative change to ME is worth -1
			// 2. Any negative change to THEM is worth +1
			roundScore += meBodyPointEffect;
			// Losses are negative effects, so me losing 2 and them losing 5 scores -2 - (-5) = 3.
			roundScore -= themBodyPointEffect;
			
			// Any card that I die on, is worth much much more negative than other cards
			if((me.bodyPoints + meBodyPointEffect) <= 0) {
				roundScore-=100;
			}
			// Any card that THEY die on, is worth much much more positive than other cards
			else if((them.bodyPoints + themBodyPointEffect) <= 0) {
				roundScore+=100;
			}
			
			// Select the highest scoring possible defending card
			if(roundScore > lowestScore) {
				returnCard = randomCard;
				lowestScore = roundScore;
			}
		}
		
		return returnCard;
	}
	
	// -----------------------------------
	// Protected
	// -----------------------------------
	protected Card SelectRandomCard(Deck deck) {
		DetermineAvailableCardList(deck);
		// Rebuilds the list first because earlier selections may have removed entries from it.
		return availableCardList[UnityEngine.Random.Range(0, availableCardList.Count)];
	}
	
	protected void DetermineAvailableCardList(Deck deck) {
		availableCardList.Clear();
		List<Card> deckCardList = deck.GetCardList();
		for(int i = 0; i < deckCardList.Count; i++) {
			// A remainingUses of -1 means unlimited uses.
			if((deckCardList[i].remainingUses == -1) || (deckCardList[i].remainingUses > 0)) {
				if(deckCardList[i].cooldownRemaining == 0) {
					// Every card in the deck must be an EighthContinentCard, or this cast throws.
					availableCardList.Add((EighthContinentCard)deckCardList[i]);
				}
			}
		}
	}
}

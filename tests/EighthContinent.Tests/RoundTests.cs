using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// A card-game round between two factory cards: the faster card strikes first, damage is the attack
// less the other card's protection, and the effects whose conditions are met follow.
public class RoundTests
{
	static Card Hold(string participantName, string cardId)
	{
		// Each card gets its own participant, so events can be told apart by the participant they
		// affect.
		Participant participant = new Participant();
		participant.shortName = participantName;
		participant.deck = new EighthContinentDeck();
		participant.deck.Add(cardId);
		return participant.deck.GetCardList()[0];
	}

	[Fact]
	public void FasterCardStrikesFirstAndTheSlowerOneFallsOver()
	{
		Card roundhouse = Hold("Morgan", "kickboxing_roundhouse");
		Card jab = Hold("Keaton", "kickboxing_forward_jab");

		// The jab is the faster card although it is passed second. Argument order does not decide
		// who strikes first.
		List<RoundEvent> events = new Round(roundhouse, jab).GetRoundEventList();

		Assert.Equal("Keaton is faster and strikes first", events[0].description);
		Assert.Same(roundhouse.deck.owner, events[1].affectedParticipant);
		// The roundhouse's owner takes 5 from the jab, and the jab's owner takes 9 from the
		// roundhouse.
		Assert.Equal(-5, events[1].bodyPointEffect);
		Assert.Same(jab.deck.owner, events[2].affectedParticipant);
		Assert.Equal(-9, events[2].bodyPointEffect);
		// The roundhouse was the slower card: its kicker falls over.
		Assert.Same(roundhouse.deck.owner, events[3].affectedParticipant);
		Assert.Equal(-2, events[3].bodyPointEffect);
		Assert.Equal(4, events.Count);
	}

	[Fact]
	public void ProtectionAtLeastTheAttackBlocksIt()
	{
		Card block = Hold("Morgan", "kickboxing_shin_block");
		Card jab = Hold("Keaton", "kickboxing_forward_jab");

		// The block's protection is at least the jab's attack, so the damage is 0 rather than
		// negative.
		List<RoundEvent> events = new Round(jab, block).GetRoundEventList();

		RoundEvent blocked = events.Find(e => e.affectedParticipant == block.deck.owner);
		Assert.Equal(0, blocked.bodyPointEffect);
		Assert.Equal("attack blocked!", blocked.description);
	}
}

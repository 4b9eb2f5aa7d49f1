using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/**
 * A particular type of Deck -- this Deck waits to create the UI for its cards 
 * until a later time after game initialization, and 
 * it can also create and save named instances of itself.
 */
public class EighthContinentDeck : Deck {

	/// <summary>
	/// Ignores this instance and delegates to the static factory, returning a new deck or null.
	/// </summary>
	public EighthContinentDeck Create(string id) {
		return GetInstance(id);
	}

	/// <summary>
	/// Each call gives every card a new container, replacing any it had. Every card in the list
	/// must be an EighthContinentCard or the cast throws. GetCopy and Load do not attach
	/// containers, so decks from them need this before display.
	/// </summary>
	public void CreateCardContainers() {
		for (int i = 0; i < _cardList.Count; i++) {
			EighthContinentCard card = (EighthContinentCard) _cardList[i];
			EighthContinentCardSizedFContainer container = new EighthContinentCardSizedFContainer(card);
			card.container = container;
		}
	}

	/// <summary>
	/// Looks up a static non-public method named "CreateDeck_" plus the id, so each DECK_ID value
	/// must match its method suffix exactly, including case; "streetfighting" maps to
	/// CreateDeck_streetfighting. An unknown id logs and returns null, so callers must check the
	/// result.
	/// </summary>
	public static EighthContinentDeck GetInstance(string id) {
		EighthContinentDeck result = null;
		Type type = typeof(EighthContinentDeck);
		// Protected counts as NonPublic; making a CreateDeck_ method public or an instance method
		// would hide it from this lookup.
		BindingFlags bindingFlags = BindingFlags.Static | BindingFlags.NonPublic;
		MethodInfo factoryMethodInfo = type.GetMethod("CreateDeck_" + id, bindingFlags);
		if (factoryMethodInfo != null) {
			result = (EighthContinentDeck) factoryMethodInfo.Invoke(null, null);
		}
		else {
			Debug.Log("Couldn't create Deck " + id);
		}
		return result;
	}


	/* ids for decks that can be instantiated by the GetInstance factory method */

	public EighthContinentDeck() {
		// Every deck built here, including copies and loaded decks, gets this card factory.
		_cardFactory = new EighthContinentCardFactory();
	}

	/**
	 * This Deck contains the Karate fight card deck.
	 */
	public const string DECK_ID_KARATE = "karate";
	protected static EighthContinentDeck CreateDeck_karate() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("karate_palm_heel_strike"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_side_kick"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_close_handed_block"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_hook_kick"));
		return result;
	}

	/**
	 * This Deck contains the Kickboxing fight card deck.
	 */
	public const string DECK_ID_KICKBOXING = "kickboxing";
	protected static EighthContinentDeck CreateDeck_kickboxing() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_forward_jab"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_front_kick"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_shin_block"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_roundhouse"));
		return result;
	}

	/**
	 * This Deck contains the Street Fighting fight card deck.
	 */
	public const string DECK_ID_STREET_FIGHTING = "streetfighting";
	protected static EighthContinentDeck CreateDeck_streetfighting() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_one_two"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_boot"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_wuss"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_flying_kick"));
		return result;
	}

	/**
	 * The venue cards added to this deck enable the player to take on a female and male earwig combatant at the same time.
	 */
	public const string DECK_ID_MALE_EARWIG_VENUE = "male_earwig_venue";
	protected static EighthContinentDeck CreateDeck_male_earwig_venue() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("girder_kebab"));
		result.Add(EighthContinentCardFactory.GetInstance("tag_team"));
		return result;
	}

	/**
	 * This Deck contains the weakest set of cards that Keaton starts with.
	 */
	public const string DECK_ID_FIRST_FIGHT_KEATON = "first_fight_keaton";
	protected static EighthContinentDeck CreateDeck_first_fight_keaton() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("gentle_cuff"));
		result.Add(EighthContinentCardFactory.GetInstance("gauntlet_block"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_yaritama_throw"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_sweep_kick"));
		return result;
	}


	/**
	 * This Deck contains the standard set of cards for the feral_hound combatant.
	 */
	public const string DECK_ID_FERAL_HOUND = "feral_hound";
	protected static EighthContinentDeck CreateDeck_feral_hound() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("slavering_maul"));
		result.Add(EighthContinentCardFactory.GetInstance("deafening_bark"));
		result.Add(EighthContinentCardFactory.GetInstance("pounce"));
		result.Add(EighthContinentCardFactory.GetInstance("raging_bite"));
		result.Add(EighthContinentCardFactory.GetInstance("cower"));
		return result;
	}

	/**
	 * This Deck contains the standard set of cards for the bearded_bandit combatant.
	 */
	public const string DECK_ID_BEARDED_BANDIT = "bearded_bandit";
	protected static EighthContinentDeck CreateDeck_bearded_bandit() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("wild_punch"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("lumbering_thump"));
		result.Add(EighthContinentCardFactory.GetInstance("head_butt"));
		result.Add(EighthContinentCardFactory.GetInstance("dazing_uppercut"));
		return result;
	}

	/**
	 * This Deck contains the standard set of cards for the earwig_nymphs combatant.
	 */
	public const string DECK_ID_EARWIG_NYMPHS = "earwig_nymphs";
	protected static EighthContinentDeck CreateDeck_earwig_nymphs() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("pincer_swipe"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_chomp"));
		result.Add(EighthContinentCardFactory.GetInstance("dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("tip_and_trample"));
		return result;
	}


	/**
	 * This Deck contains the standard set of cards for the female_earwig combatant.
	 */
	public const string DECK_ID_FEMALE_EARWIG = "female_earwig";
	protected static EighthContinentDeck CreateDeck_female_earwig() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("noxious_scent"));
		result.Add(EighthContinentCardFactory.GetInstance("pincer_crush"));
		result.Add(EighthContinentCardFactory.GetInstance("winged_pounce"));
		// Stats are overridden after creation. GetCopy keeps these values, but Save stores only
		// ids, so after Load this card returns to factory stats.
		EighthContinentCard pincer_swipe = EighthContinentCardFactory.GetInstance("pincer_swipe");
		pincer_swipe.damage = 6;
		pincer_swipe.protection = 2;
		result.Add(pincer_swipe);
		return result;
	}

	/**
	 * This Deck is almost the same as the female_earwig, but the prototypical pincer_swipe card 
	 * is replaced by one that is stronger and faster.
	 */
	public const string DECK_ID_MALE_EARWIG = "male_earwig";
	protected static EighthContinentDeck CreateDeck_male_earwig() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("winged_pounce"));
		// Same override rule as in the female deck: these values survive GetCopy but not Save
		// followed by Load.
		EighthContinentCard pincer_crush = EighthContinentCardFactory.GetInstance("pincer_crush");
		pincer_crush.damage = 12;
		pincer_crush.cooldown = 2;
		result.Add(pincer_crush);
		EighthContinentCard pincer_swipe = EighthContinentCardFactory.GetInstance("pincer_swipe");
		pincer_swipe.damage = 6;
		pincer_swipe.protection = 2;
		result.Add(pincer_swipe);
		EighthContinentCard leg_chomp = EighthContinentCardFactory.GetInstance("leg_chomp");
		leg_chomp.damage = 4;
		result.Add(leg_chomp);
		return result;
	}

	/**
	 * This Deck contains the standard set of cards for the giant_moth combatant.
	 */
	public const string DECK_ID_GIANT_MOTH = "giant_moth";
	protected static EighthContinentDeck CreateDeck_giant_moth() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("wing_buffet"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("shielding_wings"));
		return result;
	}

	/**
	 * This Deck contains the standard set of cards for the crane_fly combatant.
	 */
	public const string DECK_ID_CRANE_FLY = "crane_fly";
	protected static EighthContinentDeck CreateDeck_crane_fly() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_flurry"));
		result.Add(EighthContinentCardFactory.GetInstance("hovering_dodge"));
		return result;
	}
	
	/**
	 * This Deck contains a set of cards for a strong_crane_fly combatant.
	 */
	public const string DECK_ID_STRONG_CRANE_FLY = "strong_crane_fly";
	protected static EighthContinentDeck CreateDeck_strong_crane_fly() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_flurry"));
		result.Add(EighthContinentCardFactory.GetInstance("hovering_dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("straight_leg_jab"));
		return result;
	}
	
	/**
	 * This Deck contains the standard set of cards for the dust_mites combatant.
	 */
	public const string DECK_ID_DUST_MITES = "dust_mites";
	protected static EighthContinentDeck CreateDeck_dust_mites() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("straight_leg_jab"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_chomp"));
		result.Add(EighthContinentCardFactory.GetInstance("smothering_swarm"));
		result.Add(EighthContinentCardFactory.GetInstance("tip_and_trample"));
		return result;
	}

	/**
	 * This deck contains the set of cards yannis uses for fighting.
	 */
	public const string DECK_ID_YANNIS= "yannis";
	protected static EighthContinentDeck CreateDeck_yannis() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("wild_punch"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("lumbering_thump"));
		result.Add(EighthContinentCardFactory.GetInstance("head_butt"));
		result.Add(EighthContinentCardFactory.GetInstance("dazing_uppercut"));
		result.Add(EighthContinentCardFactory.GetInstance("stone_throw"));
		return result;
	}


	/**
	 * This Deck contains a set of cards for a centipede combatant.
	 */
	public const string DECK_ID_CENTIPEDE = "centipede";
	protected static EighthContinentDeck CreateDeck_centipede() {
		EighthContinentDeck result = new EighthContinentDeck();
		result.Add(EighthContinentCardFactory.GetInstance("venomous_strike"));
		result.Add(EighthContinentCardFactory.GetInstance("body_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("wrap"));
		result.Add(EighthContinentCardFactory.GetInstance("arm_crunch"));
		return result;
	}

	/**
	 * Provides a means of deep copying a deck.
	 */
	public static EighthContinentDeck GetCopy(EighthContinentDeck deckToCopy) {
		EighthContinentDeck result = new EighthContinentDeck();
		List<Card> cardList = deckToCopy.GetCardList();
		for (int i = 0; i < cardList.Count; i++) {
			EighthContinentCard sourceCard = (EighthContinentCard)cardList[i];
			EighthContinentCard cardCopy = EighthContinentCardFactory.GetInstance(sourceCard.id);
			cardCopy.damage = sourceCard.damage;
			cardCopy.protection = sourceCard.protection;
			cardCopy.cooldown = sourceCard.cooldown;
			result.Add(cardCopy);
		}
		return result;
	}

	/**
	 * Saves only the list of cards, by their ids.  Does not save any mutable state of the EighthContinentCard objects though.
	 */
	public override void Save(string keyPrefix) {

		// List order is kept, and duplicate ids are stored once per card.
		List<string> cardIdList = new List<string>();
		for (int i = 0; i < _cardList.Count; i++) {
			EighthContinentCard card = (EighthContinentCard) _cardList[i];
			cardIdList.Add(card.id);
		}

		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "cardIdList", cardIdList);		
	}
		
	public override void Load(string keyPrefix) {
		
		List<string> cardIdList = new List<string>();
		
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "cardIdList", cardIdList);
		
		// Clearing first makes loading replace the deck rather than append to it. Cards return
		// with factory stats and no containers.
		_cardList.Clear();
		
		for (int i = 0; i < cardIdList.Count; i++) {
			_cardList.Add((Card) EighthContinentCardFactory.GetInstance(cardIdList[i]));
		}
	}
	
}

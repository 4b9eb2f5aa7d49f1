/*
 * Builds combat cards from string ids: GetInstance prefixes an id with "CreateCard_", finds a
 * static non-public method of exactly that name on this class by reflection and invokes it. Adding
 * a card therefore means adding an id constant and a creator whose name ends in that id, with no
 * lookup table to update. Each creator returns a newly allocated card, either filled in field by
 * field or built by a dedicated card subclass. Cards that react in combat get one Effect pairing a
 * result, a condition and an appliesTo value, stored in the before-hit, during-hit or after-hit
 * slot. Create is the instance entry point and forwards to GetInstance; the class keeps no fields
 * of its own.
 */
using UnityEngine;
using System.Reflection;

/// <summary>
/// The creators are protected static so that GetInstance's lookup, which asks only for static
/// non-public methods, can see them; the id constants are the only public data.
/// </summary>
public class EighthContinentCardFactory : CardFactory {
	/// <summary>
	/// Each id is also the suffix of its creator's method name, so the two must match exactly,
	/// including case. Renaming either side makes GetInstance log a failure and return null for
	/// that id. The creators that fill in a card themselves also copy the constant into the card's
	/// id field.
	/// </summary>
	public const string CARD_ID_KICKBOXING_FORWARD_JAB = "kickboxing_forward_jab";
	public const string CARD_ID_KICKBOXING_FRONT_KICK = "kickboxing_front_kick";
	public const string CARD_ID_KICKBOXING_SHIN_BLOCK = "kickboxing_shin_block";
	public const string CARD_ID_KICKBOXING_ROUNDHOUSE = "kickboxing_roundhouse";
	public const string CARD_ID_KICKBOXING_SWEEP_KICK = "kickboxing_sweep_kick";
	public const string CARD_ID_KARATE_PALM_HEEL_STRIKE = "karate_palm_heel_strike";
	public const string CARD_ID_KARATE_SIDE_KICK = "karate_side_kick";
	public const string CARD_ID_KARATE_CLOSE_HANDED_BLOCK = "karate_close_handed_block";
	public const string CARD_ID_KARATE_HOOK_KICK = "karate_hook_kick";
	public const string CARD_ID_KARATE_YARITAMA_THROW = "karate_yaritama_throw";
	public const string CARD_ID_STREET_FIGHTING_ONE_TWO = "street_fighting_one_two";
	public const string CARD_ID_STREET_FIGHTING_BOOT = "street_fighting_boot";
	public const string CARD_ID_STREET_FIGHTING_WUSS = "street_fighting_wuss";
	public const string CARD_ID_STREET_FIGHTING_FLYING_KICK = "street_fighting_flying_kick";
	public const string CARD_ID_COVER_UP = "cover_up";
	public const string CARD_ID_CATCH_BREATH = "catch_breath";
	public const string CARD_ID_WILD_PUNCH = "wild_punch";
	public const string CARD_ID_GRAPPLE = "grapple";
	public const string CARD_ID_HIT_FOR_SIX = "hit_for_six";
	public const string CARD_ID_KNUCKLE_SANDWICH = "knuckle_sandwich";
	public const string CARD_ID_MANS_BEST_FRIEND = "mans_best_friend";
	public const string CARD_ID_ARTHROPOD_STOMP = "arthropod_stomp";
	public const string CARD_ID_PINCER_WRENCH = "pincer_wrench";
	public const string CARD_ID_GO_FOR_THE_HEAD = "go_for_the_head";
	public const string CARD_ID_SMACK_IN_THE_CHOPS = "smack_in_the_chops";
	public const string CARD_ID_BODY_BUNDLE = "body_bundle";
	public const string CARD_ID_GO_FOR_THE_GAPS = "go_for_the_gaps";
	public const string CARD_ID_ATTACK_THE_BACK_MYSTERY = "attack_the_back_mystery";
	public const string CARD_ID_ATTACK_THE_BACK = "attack_the_back";
	public const string CARD_ID_INSECT_REPELLENT = "insect_repellent";
	public const string CARD_ID_BRICK_THROW = "brick_throw";
	public const string CARD_ID_GIRDER_KEBAB = "girder_kebab";
	public const string CARD_ID_TAG_TEAM = "tag_team";
	public const string CARD_ID_LIGHTER_FIGHTER = "lighter_fighter";
	public const string CARD_ID_FENCE_TOAST = "fence_toast";
	public const string CARD_ID_HAIL_OF_JUNK = "hail_of_junk";
	public const string CARD_ID_STONE_THROW = "stone_throw";
	public const string CARD_ID_TRADE_BLOC = "trade_bloc";
	public const string CARD_ID_GAUNTLET_BLOCK = "gauntlet_block";
	public const string CARD_ID_GENTLE_CUFF = "gentle_cuff";
	public const string CARD_ID_RAISED_TALONS = "raised_talons";
	public const string CARD_ID_QUICK_NIP = "quick_nip";
	public const string CARD_ID_PINCER_CRUSH = "pincer_crush";
	public const string CARD_ID_SLAVERING_MAUL = "slavering_maul";
	public const string CARD_ID_DEAFENING_BARK = "deafening_bark";
	public const string CARD_ID_POUNCE = "pounce";
	public const string CARD_ID_RAGING_BITE = "raging_bite";
	public const string CARD_ID_LUMBERING_THUMP = "lumbering_thump";
	public const string CARD_ID_HEAD_BUTT = "head_butt";
	public const string CARD_ID_DAZING_UPPERCUT = "dazing_uppercut";
	public const string CARD_ID_ARM_CRUNCH = "arm_crunch";
	public const string CARD_ID_DODGE = "dodge";
	public const string CARD_ID_COWER = "cower";
	public const string CARD_ID_PINCER_SWIPE = "pincer_swipe";
	public const string CARD_ID_NOXIOUS_SCENT = "noxious_scent";
	public const string CARD_ID_WINGED_POUNCE = "winged_pounce";
	public const string CARD_ID_LEG_CHOMP = "leg_chomp";
	public const string CARD_ID_BODY_SLAM = "body_slam";
	public const string CARD_ID_WING_BUFFET = "wing_buffet";
	public const string CARD_ID_LEG_LASH = "leg_lash";
	public const string CARD_ID_SHIELDING_WINGS = "shielding_wings";
	public const string CARD_ID_LEG_FLURRY = "leg_flurry";
	public const string CARD_ID_STRAIGHT_LEG_JAB = "straight_leg_jab";
	public const string CARD_ID_HOVERING_DODGE = "hovering_dodge";
	public const string CARD_ID_SMOTHERING_SWARM = "smothering_swarm";
	public const string CARD_ID_TIP_AND_TRAMPLE = "tip_and_trample";
	public const string CARD_ID_VENOMOUS_STRIKE = "venomous_strike";
	public const string CARD_ID_BODY_LASH = "body_lash";
	public const string CARD_ID_WRAP = "wrap";

	/// <summary>
	/// Passes straight to the base constructor; this class sets up no state of its own.
	/// </summary>
	public EighthContinentCardFactory() : base() {		
	}

	/// <summary>
	/// Returns the base Card type but adds nothing to GetInstance, so an unknown id yields null
	/// here too rather than an exception.
	/// </summary>
	public Card Create(string cardId) {
		return GetInstance(cardId);
	}
	
	/// <summary>
	/// Resolves an id to a fresh card. For "kickboxing_roundhouse" the method looked up is
	/// "CreateCard_kickboxing_roundhouse". When no such method exists it logs and returns null, so
	/// callers must check the result before using it.
	/// </summary>
	public static EighthContinentCard GetInstance(string cardId) {
		// Stays null unless a matching creator is both found and invoked.
		EighthContinentCard returnCard = null;
		
		// The search is tied to this class rather than to the runtime type, so creator methods
		// declared in a derived factory are not found by this lookup.
		System.Type thisType = typeof(EighthContinentCardFactory);
		// Static plus NonPublic matches the protected static creators; a public or instance method
		// with a matching name would not be returned.
		BindingFlags createCardMethodBindingFlags = BindingFlags.Static | BindingFlags.NonPublic;
		// A null id concatenates as an empty string, giving "CreateCard_", which matches no
		// creator and so falls through to the logging branch.
		string createCardMethodName = "CreateCard_" + cardId;
		// GetMethod compares names case-sensitively, so "Grapple" would not find
		// CreateCard_grapple; it returns null when nothing matches.
		MethodInfo createCardMethodInfo = thisType.GetMethod(createCardMethodName, createCardMethodBindingFlags);
		
		if (createCardMethodInfo != null) {
			// A null target suits a static method and a null argument list suits the parameterless
			// creators. An exception thrown inside a creator comes back wrapped in
			// TargetInvocationException, and the cast would throw if a creator returned something
			// other than an EighthContinentCard.
			returnCard = (EighthContinentCard)createCardMethodInfo.Invoke(null, null);
		} else {
			// The failure is only logged, never thrown, so a mistyped id shows up as a null card
			// plus this console line.
			Debug.Log("Couldn't create Card " + cardId);
		}
		
		return returnCard;
	}

	/// <summary>
	/// Effect-free card built with an object initializer; fields not named, such as cooldown and
	/// maxUses, keep whatever defaults the card type gives them. Its speed of 4 is the highest in
	/// the kickboxing set.
	/// </summary>
	protected static EighthContinentCard CreateCard_kickboxing_forward_jab() {		
		return new EighthContinentCard {
			id = CARD_ID_KICKBOXING_FORWARD_JAB,
			name = "Forward Jab",
			description = "Punch with your first two knuckles, and\naim through the target.",
			damage = 2,
			protection = 1,
			speed = 4,
			hitSoundEffectResourceId = "sounds/human_face_punch",
			school = EighthContinentCard.SCHOOL_KICKBOXING
		};
	}
	
	/// <summary>
	/// Same shape as Forward Jab but trades speed 4 for 2 and damage 2 for 6, and adds a cooldown
	/// of 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_kickboxing_front_kick() {
		return new EighthContinentCard {
			id = CARD_ID_KICKBOXING_FRONT_KICK,
			name = "Front Kick",
			description = "Bring your knee up, before snapping forward\nto hit with the ball of your foot.",
			damage = 6,
			protection = 1,
			speed = 2,
			cooldown = 3,
			hitSoundEffectResourceId = "sounds/kick_2",
			school = EighthContinentCard.SCHOOL_KICKBOXING
		};
	}

	/// <summary>
	/// Cards with effects are built step by step: stats first, then one Effect whose result,
	/// condition and appliesTo are all filled before it is attached to the card.
	/// </summary>
	protected static EighthContinentCard CreateCard_kickboxing_shin_block() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KICKBOXING_SHIN_BLOCK;
		card.name = "Shin Block";
		card.description = "Raise your knee to your chest\nto block the incoming blow";
		card.damage = 0;
		card.protection = 5;
		card.speed = 1;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_KICKBOXING;
		
		// Lowers protection by 1 with the "own" target text, gated by SlowerEffectCondition. Close
		// Handed Block builds the same result, condition and appliesTo value of 2, but stores it
		// in the before-hit slot instead.
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 2;
		afterHitEffect1.result = new AlterCardProtectionEffectResult(-1, "own");
		afterHitEffect1.condition = new SlowerEffectCondition();
		// Assigning the slot replaces whatever effect it held; each card filled in by this factory
		// sets at most one of the three slots.
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Damage 10 is bought with protection -3, a cooldown of 5 and a maxUses of 3, the heaviest
	/// limits in the kickboxing set.
	/// </summary>
	protected static EighthContinentCard CreateCard_kickboxing_roundhouse() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KICKBOXING_ROUNDHOUSE;
		card.name = "Roundhouse";
		card.description = "Highly controlled, twisting from the\nhips to strike from the side.";
		card.damage = 10;
		card.protection = -3;
		card.speed = 1;
		card.cooldown = 5;
		card.maxUses = 3;
		card.hitSoundEffectResourceId = "sounds/kick_2";
		card.school = EighthContinentCard.SCHOOL_KICKBOXING;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		// Uses TakeDamageEffectResult with the "fell over" text and an amount of 2 rather than the
		// DealDamageEffectResult seen on most knock-down cards, together with appliesTo 0.
		afterHitEffect1.result = new TakeDamageEffectResult("falling over", "fell over", 2);
		afterHitEffect1.condition = new SlowerEffectCondition();
		// Set on the effect itself, separate from the card's hitSoundEffectResourceId.
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Deals only 1 damage of its own; the larger number on this card is the 5 from its after-hit
	/// DealDamageEffectResult, gated by AsFastAsEffectCondition with the "too slow" message.
	/// </summary>
	protected static EighthContinentCard CreateCard_kickboxing_sweep_kick() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KICKBOXING_SWEEP_KICK;
		card.name = "Sweep Kick";
		card.description = "Crouch, rotate 360 degress, sweeping\nyour leg to trip or stumble your opponent.";
		card.damage = 1;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 4;
		card.hitSoundEffectResourceId = "sounds/kick_2";
		card.school = EighthContinentCard.SCHOOL_KICKBOXING;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		afterHitEffect1.result = new DealDamageEffectResult("a take-down", "taken down", 5);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Effect-free karate opener: compared with Forward Jab it has one more protection and one less
	/// speed, at the same damage of 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_karate_palm_heel_strike() {		
		return new EighthContinentCard {
			id = CARD_ID_KARATE_PALM_HEEL_STRIKE,
			name = "Palm Heel Strike",
			description = "Targets are the nose, chin or throat,\npushing up hard with your palm.",
			damage = 2,
			protection = 2,
			speed = 3,
			hitSoundEffectResourceId = "sounds/human_face_punch",
			school = EighthContinentCard.SCHOOL_KARATE
		};
	}
	
	/// <summary>
	/// Plain card with damage 5 and cooldown 2, one less of each than Front Kick, with one more
	/// protection.
	/// </summary>
	protected static EighthContinentCard CreateCard_karate_side_kick() {
		return new EighthContinentCard {
			id = CARD_ID_KARATE_SIDE_KICK,
			name = "Side Kick",
			description = "Stand side on, knife-edge your foot,\nand strike upwards with the heel.",
			damage = 5,
			protection = 2,
			speed = 2,
			cooldown = 2,
			hitSoundEffectResourceId = "sounds/kick_2",
			school = EighthContinentCard.SCHOOL_KARATE
		};
	}
	
	/// <summary>
	/// Sets label as well as name; the label carries a line break so the name can be shown on two
	/// lines, as on the other cards that set one.
	/// </summary>
	protected static EighthContinentCard CreateCard_karate_close_handed_block() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KARATE_CLOSE_HANDED_BLOCK;
		card.name = "Close Handed Block";
		card.label = "Close Handed\nBlock";
		card.description = "Cut the impending blow out the air.";
		card.damage = 0;
		card.protection = 4;
		card.speed = 2;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_KARATE;
		
		// Same AlterCardProtectionEffectResult(-1, "own") and SlowerEffectCondition as Shin Block,
		// but stored in beforeHitEffect rather than afterHitEffect.
		Effect beforeHitEffect1 = new Effect();
		beforeHitEffect1.appliesTo = 2;
		beforeHitEffect1.result = new AlterCardProtectionEffectResult(-1, "own");
		beforeHitEffect1.condition = new SlowerEffectCondition();
		card.beforeHitEffect = beforeHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Damage 8 with protection -1 and cooldown 4; its effect sits in the during-hit slot.
	/// </summary>
	protected static EighthContinentCard CreateCard_karate_hook_kick() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KARATE_HOOK_KICK;
		card.name = "Hook Kick";
		card.description = "High and hard, your foot sweeps\nacross your opponent's face.";
		card.damage = 8;
		card.protection = -1;
		card.speed = 2;
		card.cooldown = 4;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_KARATE;
		
		// MissedEffectResult under SlowerEffectCondition with woosh_3 as its sound; The Ol'
		// One-Two and Wild Punch build the identical during-hit effect.
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 1;
		duringHitEffect1.result = new MissedEffectResult();
		duringHitEffect1.condition = new SlowerEffectCondition();
		duringHitEffect1.soundEffectResourceId = "sounds/woosh_3";
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Deals no damage of its own and sets protection 4, so any damage it causes comes from its
	/// after-hit effect.
	/// </summary>
	protected static EighthContinentCard CreateCard_karate_yaritama_throw() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KARATE_YARITAMA_THROW;
		card.name = "Yaritama Throw";
		card.description = "Turn inside an attack, seize your opponent and pull\n(while also lifting).";
		card.damage = 0;
		card.protection = 4;
		card.speed = 2;
		card.cooldown = 4;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_KARATE;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// ReturnDamageEffectResult with an amount of 100, gated by AsFastAsEffectCondition with
		// the "too slow" message; this is the file's only use of that result type.
		afterHitEffect1.result = new ReturnDamageEffectResult("a throw-down", "thrown down", 100);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Street-fighting counterpart of Hook Kick's miss rule, with damage 4 instead of 8 and no
	/// cooldown set.
	/// </summary>
	protected static EighthContinentCard CreateCard_street_fighting_one_two() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_STREET_FIGHTING_ONE_TWO;
		card.name = "The Ol' One-Two";
		card.label = "The Ol'\nOne-Two";
		card.description = "Give it a left, then a right,\nlovely jublby.";
		card.damage = 4;
		card.protection = 0;
		card.speed = 3;
		card.hitSoundEffectResourceId = "sounds/human_face_punch";
		card.school = EighthContinentCard.SCHOOL_STREET_FIGHTING;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 1;
		duringHitEffect1.result = new MissedEffectResult();
		duringHitEffect1.condition = new SlowerEffectCondition();
		duringHitEffect1.soundEffectResourceId = "sounds/woosh_3";
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 10 with protection -2 and cooldown 4; unlike Roundhouse it sets no maxUses, and it
	/// carries no effect.
	/// </summary>
	protected static EighthContinentCard CreateCard_street_fighting_boot() {
		return new EighthContinentCard {
			id = CARD_ID_STREET_FIGHTING_BOOT,
			name = "Boot in the Chops",
			label = "Boot in\nthe Chops",
			description = "Best with steeltoe caps, more about\nweight than technique.",
			damage = 10,
			protection = -2,
			speed = 2,
			cooldown = 4,
			hitSoundEffectResourceId = "sounds/kick_1",
			school = EighthContinentCard.SCHOOL_STREET_FIGHTING
		};
	}
	
	/// <summary>
	/// Deals 0 damage itself with protection 2 and cooldown 1; its only damage is the after-hit
	/// counterattack.
	/// </summary>
	protected static EighthContinentCard CreateCard_street_fighting_wuss() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_STREET_FIGHTING_WUSS;
		card.name = "Wuss Out";
		card.description = "There's no shame in bottling it,\nevery once in a while anyway.";
		card.damage = 0;
		card.protection = 2;
		card.speed = 2;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_STREET_FIGHTING;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Two damage counterattack gated by FasterEffectCondition, which is given the "too slow"
		// message here, the same text the AsFastAs gates use.
		afterHitEffect1.result = new DealDamageEffectResult("a quick counterattack", "counterattacked", 2);
		afterHitEffect1.condition = new FasterEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/thump";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 8 with the lowest player-school protection, -4, and speed 1.
	/// </summary>
	protected static EighthContinentCard CreateCard_street_fighting_flying_kick() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_STREET_FIGHTING_FLYING_KICK;
		card.name = "Flying Kick";
		card.description = "Step into a vertical jump, with both knees\nlifting, before lashing out with one foot.";
		card.damage = 8;
		card.protection = -4;
		card.speed = 1;
		card.cooldown = 4;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_STREET_FIGHTING;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		afterHitEffect1.result = new DealDamageEffectResult("a knock down", "knocked down", 4);
		// HigherDamageEffectCondition gates a 4-damage knock-down; Pincer Swipe, Body Slam and
		// Body Lash reuse this condition with the same after-hit DealDamage pattern.
		afterHitEffect1.condition = new HigherDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// First general-school card; general cards mix defensive and attacking options that any school
	/// can share.
	/// </summary>
	protected static EighthContinentCard CreateCard_cover_up() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_COVER_UP;
		card.name = "Cover Up";
		card.description = "Discretion is the better part of valour, after all.";
		card.damage = 0;
		card.protection = 2;
		card.speed = 3;
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// ReduceDamageEffectResult(50) under AlwaysEffectCondition, so no comparison gates it;
		// Cower, Shielding Wings and Sinuous Wrap build the identical effect. Raging Bite and
		// Smothering Swarm use the same 50 with a caption that spells it out as a percentage.
		duringHitEffect1.result = new ReduceDamageEffectResult(50);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Pure recovery card: no damage, protection 3, speed 3 and cooldown 4.
	/// </summary>
	protected static EighthContinentCard CreateCard_catch_breath() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_CATCH_BREATH;
		card.name = "Catch Breath";
		card.description = "The tactical fighter engages at his own pace...";
		card.damage = 0;
		card.protection = 3;
		card.speed = 3;
		card.cooldown = 4;
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		// RecoverEffectResult takes a caption and an amount, here 2, gated by
		// FasterEffectCondition; Grapple and Junk Hail use the same result with an amount of 1.
		afterHitEffect1.result = new RecoverEffectResult("catching breath", 2);
		afterHitEffect1.condition = new FasterEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 3 with protection -1, and the same during-hit miss effect as Hook Kick and The Ol'
	/// One-Two.
	/// </summary>
	protected static EighthContinentCard CreateCard_wild_punch() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_WILD_PUNCH;
		card.name = "Wild Punch";
		card.description = "It'll hurt, but only if it lands.";
		card.damage = 3;
		card.protection = -1;
		card.speed = 2;
		card.hitSoundEffectResourceId = "sounds/human_face_punch";
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 1;
		duringHitEffect1.result = new MissedEffectResult();
		duringHitEffect1.condition = new SlowerEffectCondition();
		duringHitEffect1.soundEffectResourceId = "sounds/woosh_3";
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Defensive card with protection 3 and cooldown 2 whose only reward is the after-hit recovery.
	/// </summary>
	protected static EighthContinentCard CreateCard_grapple() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_GRAPPLE;
		card.name = "Grapple";
		card.description = "If in doubt, closing in will buy you time.";
		card.damage = 0;
		card.protection = 3;
		card.speed = 2;
		card.cooldown = 2;
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		afterHitEffect1.result = new RecoverEffectResult("brief respite", 1);
		// BlockFullAttackCondition is given true here, whereas Raised Talons uses the
		// parameterless form and Leg Flurry passes the "overpowered" message.
		afterHitEffect1.condition = new BlockFullAttackCondition(true);
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Damage 8 with cooldown 5 and maxUses 3; iconElementName is set on only a few cards, and this
	/// one uses "cricket_bat".
	/// </summary>
	protected static EighthContinentCard CreateCard_hit_for_six() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_HIT_FOR_SIX;
		card.name = "Hit for Six";
		card.description = "Fighting, the English way..";
		card.damage = 8;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 5;
		card.maxUses = 3;
		card.hitSoundEffectResourceId = "sounds/thump";
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		card.iconElementName = "cricket_bat";
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 3;
		// Cuts protection by 1 with the "opponent's" target text and appliesTo 3, under
		// AlwaysEffectCondition. Straight Leg Jab builds the same cut, while Dazing Uppercut, Arm
		// Crunch and Leg Chomp use appliesTo 3 with speed or damage cuts.
		afterHitEffect1.result = new AlterCardProtectionEffectResult(-1, "opponent's");
		afterHitEffect1.condition = new AlwaysEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Limited to 3 uses with cooldown 1; label is set so the two-word name wraps.
	/// </summary>
	protected static EighthContinentCard CreateCard_knuckle_sandwich() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_KNUCKLE_SANDWICH;
		card.name = "Knuckle Sandwich";
		card.description = "A meal difficult to swallow, and which\nonly leaves the taste of blood.";
		card.label = "Knuckle\nSandwich";
		card.damage = 3;
		card.protection = 0;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_GENERAL;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Three damage knock-down gated by AsFastAsEffectCondition with the "too slow" message;
		// the same gate and message appear on Lumbering Thump, Noxious Scent, Tip and Trample and
		// Venomous Strike.
		afterHitEffect1.result = new DealDamageEffectResult("a knock-down", "fell down", 3);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// This and the next nine creators only instantiate a card subclass; the id, stats and effects
	/// of those cards come from the subclasses, so nothing is set here.
	/// </summary>
	protected static EighthContinentCard CreateCard_mans_best_friend() {
		EighthContinentCard card = new MansBestFriendCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_arthropod_stomp() {
		EighthContinentCard card = new ArthropodStompCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_pincer_wrench() {
		EighthContinentCard card = new PincerWrenchCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_go_for_the_head() {
		EighthContinentCard card = new GoForTheHeadCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_smack_in_the_chops() {
		EighthContinentCard card = new SmackInTheChopsCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_body_bundle() {
		EighthContinentCard card = new BodyBundleCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_go_for_the_gaps() {
		EighthContinentCard card = new GoForTheGapsCard();
		return card;
	}
	
	/// <summary>
	/// The mystery variant has its own id constant and creator, separate from Attack the Back, so
	/// each can be requested on its own.
	/// </summary>
	protected static EighthContinentCard CreateCard_attack_the_back_mystery() {
		EighthContinentCard card = new AttackTheBackMysteryCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_attack_the_back() {
		EighthContinentCard card = new AttackTheBackCard();
		return card;
	}
	
	protected static EighthContinentCard CreateCard_insect_repellent() {
		EighthContinentCard card = new InsectRepellentCard();
		return card;
	}
	
	/// <summary>
	/// Sets type to 1 and no school, as do the other cards from here through Trade Bloc.
	/// </summary>
	protected static EighthContinentCard CreateCard_brick_throw() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_BRICK_THROW;
		card.name = "Brick Throw";
		card.description = "TODO: Description";
		card.damage = 4;
		card.protection = 0;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 2;
		card.type = 1;
		card.iconElementName = "brick";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// The second argument is a caption; ReduceDamageEffectResult is also built with just the
		// percentage, and on Dodge with a third string. Here 100 pairs with a caption saying all
		// damage is avoided, gated by FasterEffectCondition.
		duringHitEffect1.result = new ReduceDamageEffectResult(100, "Keep well away;\navoid all damage");
		duringHitEffect1.condition = new FasterEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Effect-free card with speed 1, maxUses 2 and cooldown 2, and no hit sound set.
	/// </summary>
	protected static EighthContinentCard CreateCard_girder_kebab() {
		return new EighthContinentCard {
			id = CARD_ID_GIRDER_KEBAB,
			name = "Girder Kebab",
			description = "Try to push your opponent towards a\nnearby, sharp and jutting girder.",
			damage = 6,
			protection = 0,
			speed = 1,
			maxUses = 2,
			cooldown = 2,
			type = 1
		};
	}
	
	/// <summary>
	/// Its maxUses of 4 is the highest in this file; no effect is attached.
	/// </summary>
	protected static EighthContinentCard CreateCard_tag_team() {
		return new EighthContinentCard {
			id = CARD_ID_TAG_TEAM,
			name = "Tag Team",
			description = "Distract your opponent, so Keaton\ncan get in a killer blow.",
			damage = 4,
			protection = 2,
			speed = 3,
			maxUses = 4,
			cooldown = 4,
			type = 1,
			iconElementName = "keaton"
		};
	}
	
	/// <summary>
	/// Sets iconElementName to "keaton", the same icon as Tag Team.
	/// </summary>
	protected static EighthContinentCard CreateCard_lighter_fighter() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_LIGHTER_FIGHTER;
		card.name = "Lighter Fighter";
		card.label = "Lighter\nFighter";
		card.description = "Keaton distracts your opponent with his lighter,\nleaving you a risk-free flank attack!";
		card.damage = 4;
		card.protection = 0;
		card.speed = 2;
		card.maxUses = 2;
		card.cooldown = 3;
		card.type = 1;
		card.iconElementName = "keaton";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Full 100 reduction under AlwaysEffectCondition, with no comparison involved, unlike
		// Brick Throw and Stone Throw, which gate the same reduction behind FasterEffectCondition.
		duringHitEffect1.result = new ReduceDamageEffectResult(100);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 10 with speed 1, maxUses 2 and cooldown 3, using the "sounds/zap" hit sound.
	/// </summary>
	protected static EighthContinentCard CreateCard_fence_toast() {
		return new EighthContinentCard {
			id = CARD_ID_FENCE_TOAST,
			name = "Fence Toast",
			label = "Fence\nToast",
			description = "Throw your opponent into the electrified fence!",
			damage = 10,
			protection = 0,
			speed = 1,
			maxUses = 2,
			cooldown = 3,
			type = 1,
			hitSoundEffectResourceId = "sounds/zap"
		};
	}
	
	/// <summary>
	/// The shown name is "Junk Hail" while the id is hail_of_junk; the creator method must follow
	/// the id, not the name.
	/// </summary>
	protected static EighthContinentCard CreateCard_hail_of_junk() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_HAIL_OF_JUNK;
		card.name = "Junk Hail";
		card.description = "Pelt your opponent with any old junk you find lying around!";
		card.damage = 2;
		card.protection = 3;
		card.speed = 3;
		card.maxUses = 3;
		card.cooldown = 1;
		card.type = 1;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		afterHitEffect1.result = new RecoverEffectResult("brief respite", 1);
		// Recovers 1 under AsFastAsEffectCondition given no message, where Catch Breath's recovery
		// uses FasterEffectCondition.
		afterHitEffect1.condition = new AsFastAsEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Mirrors Brick Throw's during-hit effect with half the damage, 2 instead of 4, and one more
	/// speed.
	/// </summary>
	protected static EighthContinentCard CreateCard_stone_throw() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_STONE_THROW;
		card.name = "Stone Throw";
		card.description = "TODO: Description";
		card.damage = 2;
		card.protection = 0;
		card.speed = 3;
		card.maxUses = 3;
		card.cooldown = 2;
		card.type = 1;
		card.iconElementName = "rubble";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		duringHitEffect1.result = new ReduceDamageEffectResult(100, "Keep well away;\navoid all damage");
		duringHitEffect1.condition = new FasterEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 1 with protection 4, maxUses 3 and cooldown 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_trade_bloc() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_TRADE_BLOC;
		card.name = "Trade Bloc";
		card.description = "TODO: Description";
		card.damage = 1;
		card.protection = 4;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 3;
		card.type = 1;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		afterHitEffect1.result = new RecoverEffectResult("a quick breather", 2);
		// TradeBlocEffectCondition is used only by this card in this file; it gates a recovery of
		// 2.
		afterHitEffect1.condition = new TradeBlocEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// First enemy-school card; from here on most enemy cards set no description.
	/// </summary>
	protected static EighthContinentCard CreateCard_gauntlet_block() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_GAUNTLET_BLOCK;
		card.name = "Gauntlet Block";
		card.damage = 2;
		card.protection = 2;
		card.speed = 2;
		card.cooldown = 1;
		card.hitSoundEffectResourceId = "sounds/metal_clunk";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// A reduction of 25 is the smallest in the file; every other ReduceDamageEffectResult here
		// uses 50 or 100.
		duringHitEffect1.result = new ReduceDamageEffectResult(25);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Effect-free enemy card with damage 1 and speed 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_gentle_cuff() {
		return new EighthContinentCard {
			id = CARD_ID_GENTLE_CUFF,
			name = "Gentle Cuff",
			description = "TODO: Description",
			damage = 1,
			protection = 0,
			speed = 3,
			hitSoundEffectResourceId = "sounds/human_face_punch",
			school = EighthContinentCard.SCHOOL_ENEMY
		};
	}

	protected static EighthContinentCard CreateCard_raised_talons() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_RAISED_TALONS;
		card.name = "Raised Talons";
		card.damage = 0;
		card.protection = 3;
		card.speed = 2;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Retaliates for 2 under the parameterless BlockFullAttackCondition, with appliesTo 1 like
		// the other DealDamage effects in this file.
		afterHitEffect1.result = new DealDamageEffectResult("upraised talons", "retaliates with talons", 2);
		afterHitEffect1.condition = new BlockFullAttackCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/insect_stab_attack_with_stinger";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Speed 4 ties with Forward Jab as the highest in the file; no effect or cooldown is set.
	/// </summary>
	protected static EighthContinentCard CreateCard_quick_nip() {
		return new EighthContinentCard {
			id = CARD_ID_QUICK_NIP,
			name = "Quick Nip",
			damage = 2,
			protection = 0,
			speed = 4,
			hitSoundEffectResourceId = "sounds/bite_2",
			school = EighthContinentCard.SCHOOL_ENEMY
		};
	}
	
	/// <summary>
	/// Damage 10 with cooldown 3 and no protection penalty; its miss effect is the counterweight.
	/// </summary>
	protected static EighthContinentCard CreateCard_pincer_crush() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_PINCER_CRUSH;
		card.name = "Pincer Crush";
		card.damage = 10;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 3;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.hitSoundEffectResourceId = "sounds/bite_1";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 1;
		duringHitEffect1.result = new MissedEffectResult();
		// SlowerEffectCondition is given the "fast enough" message here; the other cards build it
		// without arguments.
		duringHitEffect1.condition = new SlowerEffectCondition("fast enough");
		duringHitEffect1.soundEffectResourceId = "sounds/woosh_3";
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 10 with protection -4 and speed 1; it carries both an attack sound and a hit sound.
	/// </summary>
	protected static EighthContinentCard CreateCard_slavering_maul() {
		return new EighthContinentCard {
			id = CARD_ID_SLAVERING_MAUL,
			name = "Slavering Maul",
			damage = 10,
			protection = -4,
			speed = 1,
			cooldown = 4,
			school = EighthContinentCard.SCHOOL_ENEMY,
			attackSoundEffectResourceId = "sounds/dog_bark_growl",
			hitSoundEffectResourceId = "sounds/dog_growl_1"
		};
	}
	
	/// <summary>
	/// No hit sound, only an attack sound, and no damage of its own.
	/// </summary>
	protected static EighthContinentCard CreateCard_deafening_bark() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_DEAFENING_BARK;
		card.name = "Deafening Bark";
		card.damage = 0;
		card.protection = 2;
		card.speed = 3;
		card.maxUses = 3;
		card.cooldown = 3;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.attackSoundEffectResourceId = "sounds/deafening_bark";
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Two damage knock back under AlwaysEffectCondition, so no comparison gates it.
		afterHitEffect1.result = new DealDamageEffectResult("a knock back", "fell down", 2);
		afterHitEffect1.condition = new AlwaysEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
		
	/// <summary>
	/// Damage 6 with protection -1, maxUses 3 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_pounce() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_POUNCE;
		card.name = "Pounce";
		card.damage = 6;
		card.protection = -1;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 2;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.hitSoundEffectResourceId = "sounds/bite_1";
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		// TakeDamageEffectResult under TookDamageEffectCondition with amount 2 and appliesTo 0;
		// Head Butt and Winged Pounce use the same pairing and amount.
		afterHitEffect1.result = new TakeDamageEffectResult("falling back", "fell back", 2);
		afterHitEffect1.condition = new TookDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/dog_whine";
		
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 3 with maxUses 3 and cooldown 2; its during-hit effect is the defensive part.
	/// </summary>
	protected static EighthContinentCard CreateCard_raging_bite() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_RAGING_BITE;
		card.name = "Raging Bite";
		card.damage = 3;
		card.protection = 0;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 2;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.hitSoundEffectResourceId = "sounds/dog_powerful_attack";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Halves incoming damage under AlwaysEffectCondition; the caption states the 50 as a
		// percentage.
		duringHitEffect1.result = new ReduceDamageEffectResult(50, "Oblivious to pain;\ndamage reduced by 50%");
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Speed 1 with damage 3, maxUses 3 and cooldown 1.
	/// </summary>
	protected static EighthContinentCard CreateCard_lumbering_thump() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_LUMBERING_THUMP;
		card.name = "Lumbering Thump";
		card.label = "Lumbering\nThump";
		card.damage = 3;
		card.protection = 0;
		card.speed = 1;
		card.maxUses = 3;
		card.cooldown = 1;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.hitSoundEffectResourceId = "sounds/human_face_punch";
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Two damage knock-down gated by AsFastAsEffectCondition with the "too slow" message.
		afterHitEffect1.result = new DealDamageEffectResult("a knock-down", "fell down", 2);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 8 with protection -2, maxUses 3 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_head_butt() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_HEAD_BUTT;
		card.name = "Head Butt";
		card.damage = 8;
		card.protection = -2;
		card.speed = 2;
		card.maxUses = 3;
		card.cooldown = 2;
		card.hitSoundEffectResourceId = "sounds/kick_1";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		// Same TakeDamage pairing as Pounce, amount 2, but with no effect sound set.
		afterHitEffect1.result = new TakeDamageEffectResult("seeing stars", "seeing stars", 2);
		afterHitEffect1.condition = new TookDamageEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 8 with cooldown 5, the longest enemy cooldown, and no maxUses.
	/// </summary>
	protected static EighthContinentCard CreateCard_dazing_uppercut() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_DAZING_UPPERCUT;
		card.name = "Dazing Uppercut";
		card.label = "Dazing\nUppercut";
		card.damage = 8;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 5;
		card.hitSoundEffectResourceId = "sounds/human_face_punch";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 3;
		// Cuts speed by 1 with the "opponent's" target text and appliesTo 3, gated by
		// FasterEffectCondition.
		afterHitEffect1.result = new AlterCardSpeedEffectResult(-1, "opponent's");
		afterHitEffect1.condition = new FasterEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
		
	/// <summary>
	/// Damage 2 with maxUses 2 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_arm_crunch() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_ARM_CRUNCH;
		card.name = "Arm Crunch";
		card.damage = 2;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 2;
		card.maxUses = 2;
		card.hitSoundEffectResourceId = "sounds/bite_2";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 3;
		afterHitEffect1.result = new AlterCardSpeedEffectResult(-1, "opponent's");
		// AgainstArmAttackEffectCondition gates the same speed cut as Dazing Uppercut; Leg Chomp
		// uses a leg counterpart condition.
		afterHitEffect1.condition = new AgainstArmAttackEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// No damage, protection 1, speed 3 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_dodge() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_DODGE;
		card.name = "Dodge";
		card.damage = 0;
		card.protection = 1;
		card.speed = 3;
		card.cooldown = 2;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Three-argument form: percentage 100, a caption and "dodged", gated by
		// FasterEffectCondition with woosh_3 as its sound.
		duringHitEffect1.result = new ReduceDamageEffectResult(100, "Dodge all damage", "dodged");
		duringHitEffect1.condition = new FasterEffectCondition();
		duringHitEffect1.soundEffectResourceId = "sounds/woosh_3";
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Speed 1 with protection 2 and no cooldown set; it plays an attack sound but deals no damage.
	/// </summary>
	protected static EighthContinentCard CreateCard_cower() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_COWER;
		card.name = "Cower";
		card.damage = 0;
		card.protection = 2;
		card.speed = 1;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		card.attackSoundEffectResourceId = "sounds/dog_whine";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		duringHitEffect1.result = new ReduceDamageEffectResult(50);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
		
	/// <summary>
	/// Damage 4 at speed 1 with cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_pincer_swipe() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_PINCER_SWIPE;
		card.name = "Pincer Swipe";
		card.damage = 4;
		card.protection = 0;
		card.speed = 1;
		card.cooldown = 2;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		afterHitEffect1.result = new DealDamageEffectResult("a knock-down", "fell down", 2);
		// HigherDamageEffectCondition gates a 2-damage knock-down, the same pattern as Flying Kick
		// and Body Slam.
		afterHitEffect1.condition = new HigherDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// No damage, protection 4, maxUses 2 and cooldown 2; it has an attack sound but no hit sound.
	/// </summary>
	protected static EighthContinentCard CreateCard_noxious_scent() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_NOXIOUS_SCENT;
		card.name = "Noxious Scent";
		card.damage = 0;
		card.protection = 4;
		card.speed = 2;
		card.cooldown = 2;
		card.maxUses = 2;
		card.attackSoundEffectResourceId = "sounds/squirt";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Two poison damage gated by AsFastAsEffectCondition with the "too slow" message; no
		// effect sound is set.
		afterHitEffect1.result = new DealDamageEffectResult("poison", "choked", 2);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}

	/// <summary>
	/// Damage 4 with protection 1 and cooldown 2, with separate attack and hit sounds.
	/// </summary>
	protected static EighthContinentCard CreateCard_winged_pounce() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_WINGED_POUNCE;
		card.name = "Winged Pounce";
		card.damage = 4;
		card.protection = 1;
		card.speed = 2;
		card.cooldown = 2;
		card.attackSoundEffectResourceId = "sounds/bee_fly_by";
		card.hitSoundEffectResourceId = "sounds/bite_2";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 0;
		// Same TakeDamage pairing as Pounce and Head Butt, amount 2, with the fall_down_1 sound.
		afterHitEffect1.result = new TakeDamageEffectResult("being knocked down", "fell to ground", 2);
		afterHitEffect1.condition = new TookDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 2 with protection -1, speed 3 and cooldown 1.
	/// </summary>
	protected static EighthContinentCard CreateCard_leg_chomp() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_LEG_CHOMP;
		card.name = "Leg Chomp";
		card.damage = 2;
		card.protection = -1;
		card.speed = 3;
		card.cooldown = 1;
		card.hitSoundEffectResourceId = "sounds/bite_2";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 3;
		// AlterCardDamageEffectResult appears only here; the other appliesTo 3 cards alter speed
		// or protection instead. It is gated by AgainstLegAttackEffectCondition.
		afterHitEffect1.result = new AlterCardDamageEffectResult(-1, "opponent's");
		afterHitEffect1.condition = new AgainstLegAttackEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 3 with protection -1 and cooldown 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_body_slam() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_BODY_SLAM;
		card.name = "Body Slam";
		card.damage = 3;
		card.protection = -1;
		card.speed = 2;
		card.cooldown = 3;
		card.hitSoundEffectResourceId = "sounds/thump";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		afterHitEffect1.result = new DealDamageEffectResult("a knock-down", "knocked down", 2);
		// HigherDamageEffectCondition gates a 2-damage knock-down, as on Pincer Swipe.
		afterHitEffect1.condition = new HigherDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 3 with protection 1, speed 3 and cooldown 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_wing_buffet() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_WING_BUFFET;
		card.name = "Wing Buffet";
		card.damage = 3;
		card.protection = 1;
		card.speed = 3;
		card.cooldown = 3;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Halves damage under FasterEffectCondition; the caption states the 50 as a percentage.
		duringHitEffect1.result = new ReduceDamageEffectResult(50, "Evasive target; damage\nreduced by 50%");
		duringHitEffect1.condition = new FasterEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Effect-free enemy card with damage 2, speed 3 and cooldown 1.
	/// </summary>
	protected static EighthContinentCard CreateCard_leg_lash() {
		return new EighthContinentCard {
			id = CARD_ID_LEG_LASH,
			name = "Leg Lash",
			damage = 2,
			protection = 0,
			speed = 3,
			cooldown = 1,
			hitSoundEffectResourceId = "sounds/whip",
			school = EighthContinentCard.SCHOOL_ENEMY
		};
	}
	
	/// <summary>
	/// Sets neither school nor cooldown, so both keep the card type's defaults.
	/// </summary>
	protected static EighthContinentCard CreateCard_shielding_wings() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_SHIELDING_WINGS;
		card.name = "Shielding Wings";
		card.label = "Shielding\nWings";
		card.description = "TODO: Description";
		card.damage = 0;
		card.protection = 2;
		card.speed = 2;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Same always-on 50 reduction as Cover Up and Cower.
		duringHitEffect1.result = new ReduceDamageEffectResult(50);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 3 with protection 2, speed 3, cooldown 4 and maxUses 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_leg_flurry() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_LEG_FLURRY;
		card.name = "Leg Flurry";
		card.damage = 3;
		card.protection = 2;
		card.speed = 3;
		card.cooldown = 4;
		card.maxUses = 2;
		card.hitSoundEffectResourceId = "sounds/whip";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		afterHitEffect1.result = new DealDamageEffectResult("an extra strike", "struck", 3);
		// Extra 3 damage strike under BlockFullAttackCondition given the "overpowered" message.
		afterHitEffect1.condition = new BlockFullAttackCondition("overpowered");
		afterHitEffect1.soundEffectResourceId = "sounds/thump";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 4 with protection 1 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_straight_leg_jab() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_STRAIGHT_LEG_JAB;
		card.name = "Straight Leg Jab";
		card.label = "Straight\nLeg Jab";
		card.damage = 4;
		card.protection = 1;
		card.speed = 2;
		card.cooldown = 2;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 3;
		// Same protection cut as Hit for Six, but gated by FasterEffectCondition instead of
		// AlwaysEffectCondition.
		afterHitEffect1.result = new AlterCardProtectionEffectResult(-1, "opponent's");
		afterHitEffect1.condition = new FasterEffectCondition();
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Defensive card with no damage and an attack sound; no school is set.
	/// </summary>
	protected static EighthContinentCard CreateCard_hovering_dodge() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_HOVERING_DODGE;
		card.name = "Hovering Dodge";
		card.label = "Hovering\nDodge";
		card.damage = 0;
		card.protection = 2;
		card.speed = 2;
		card.cooldown = 1;
		card.attackSoundEffectResourceId = "sounds/bee_fly_by";
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		duringHitEffect1.result = new ReduceDamageEffectResult(100);
		// Full 100 reduction gated by AsFastAsEffectCondition, where Dodge uses
		// FasterEffectCondition for the same amount.
		duringHitEffect1.condition = new AsFastAsEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 6 with protection -3 and cooldown 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_smothering_swarm() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_SMOTHERING_SWARM;
		card.name = "Smothering Swarm";
		card.label = "Smothering\nSwarm";
		card.damage = 6;
		card.protection = -3;
		card.speed = 2;
		card.cooldown = 2;
		card.hitSoundEffectResourceId = "sounds/thump";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Always halves incoming damage; the caption states the 50 as a percentage.
		duringHitEffect1.result = new ReduceDamageEffectResult(50, "Too close; damage\nreduced by 50%");
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 4 with cooldown 3.
	/// </summary>
	protected static EighthContinentCard CreateCard_tip_and_trample() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_TIP_AND_TRAMPLE;
		card.name = "Tip and Trample";
		card.label = "Tip and\nTrample";
		card.damage = 4;
		card.protection = 0;
		card.speed = 2;
		card.cooldown = 3;
		card.hitSoundEffectResourceId = "sounds/thump";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Four damage trampling gated by AsFastAsEffectCondition with the "too slow" message.
		afterHitEffect1.result = new DealDamageEffectResult("a trampling", "trampled", 4);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 4 at speed 3 with cooldown 4 and maxUses 2.
	/// </summary>
	protected static EighthContinentCard CreateCard_venomous_strike() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_VENOMOUS_STRIKE;
		card.name = "Venomous Strike";
		card.label = "Venomous\nStrike";
		card.damage = 4;
		card.protection = 0;
		card.speed = 3;
		card.cooldown = 4;
		card.maxUses = 2;
		card.hitSoundEffectResourceId = "sounds/insect_stab_with_stringer";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Six is the largest DealDamageEffectResult amount in the file, gated by
		// AsFastAsEffectCondition.
		afterHitEffect1.result = new DealDamageEffectResult("venom injection", "poisoned", 6);
		afterHitEffect1.condition = new AsFastAsEffectCondition("too slow");
		afterHitEffect1.soundEffectResourceId = "sounds/squirt";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// Damage 4 with protection -4, tying Flying Kick and Slavering Maul for the lowest protection
	/// here.
	/// </summary>
	protected static EighthContinentCard CreateCard_body_lash() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_BODY_LASH;
		card.name = "Body Lash";
		card.damage = 4;
		card.protection = -4;
		card.speed = 2;
		card.cooldown = 3;
		card.maxUses = 2;
		card.hitSoundEffectResourceId = "sounds/roundhouse";
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect afterHitEffect1 = new Effect();
		afterHitEffect1.appliesTo = 1;
		// Four damage knock-down under HigherDamageEffectCondition, the same amount and gate as
		// Flying Kick.
		afterHitEffect1.result = new DealDamageEffectResult("a knock down", "knocked down", 4);
		afterHitEffect1.condition = new HigherDamageEffectCondition();
		afterHitEffect1.soundEffectResourceId = "sounds/fall_down_1";
		card.afterHitEffect = afterHitEffect1;
		
		return card;
	}
	
	/// <summary>
	/// The shown name is "Sinuous Wrap" while the id stays "wrap"; the creator method follows the
	/// id.
	/// </summary>
	protected static EighthContinentCard CreateCard_wrap() {
		EighthContinentCard card = new EighthContinentCard();
		card.id = CARD_ID_WRAP;
		card.name = "Sinuous Wrap";
		card.label = "Sinuous\nWrap";
		card.damage = 2;
		card.protection = 2;
		card.speed = 2;
		card.cooldown = 3;
		card.maxUses = 3;
		card.school = EighthContinentCard.SCHOOL_ENEMY;
		
		Effect duringHitEffect1 = new Effect();
		duringHitEffect1.appliesTo = 0;
		// Same always-on 50 reduction as Cover Up, Cower and Shielding Wings.
		duringHitEffect1.result = new ReduceDamageEffectResult(50);
		duringHitEffect1.condition = new AlwaysEffectCondition();
		card.duringHitEffect = duringHitEffect1;
		
		return card;
	}
}

/*
 * Builds fight setups by id. GetInstance turns an id into a call to the matching CreateFight_
 * factory through reflection. Each factory pairs the Morgan participant with an opponent
 * participant, a venue and a ThinkingFightAI. After a factory returns, GetInstance filters the
 * player's deck against the opponent's id when the player is Morgan, then lets the venue add its
 * cards to that deck. Because that step lives in GetInstance, callers should use GetInstance or
 * Create rather than a factory directly.
 */
using UnityEngine;

/// <summary>
/// An EighthContinentFight models (in an agnostic way) metadata about a specific Eighth Continent self-versus-opponent Fight.
/// </summary>
public class EighthContinentFight : Fight
{
	/// <summary>
	/// Each constant's text must match the suffix of a CreateFight_ method name, because
	/// GetInstance looks methods up by that text.
	/// </summary>
	public const string FIGHT_ID_FIRST_WITH_KEATON = "first_with_keaton";
	public const string FIGHT_ID_FERAL_HOUND = "feral_hound";
	public const string FIGHT_ID_BEARDED_BANDIT = "bearded_bandit";
	public const string FIGHT_ID_WEAK_BEARDED_BANDIT = "weak_bearded_bandit";
	public const string FIGHT_ID_EARWIG_NYMPHS = "earwig_nymphs";
	public const string FIGHT_ID_WEAK_FEMALE_EARWIG = "weak_female_earwig";
	public const string FIGHT_ID_STRONG_FEMALE_EARWIG = "strong_female_earwig";
	public const string FIGHT_ID_WEAK_MALE_EARWIG = "weak_male_earwig";
	public const string FIGHT_ID_STRONG_MALE_EARWIG = "strong_male_earwig";
	public const string FIGHT_ID_GIANT_MOTH = "giant_moth";
	public const string FIGHT_ID_WEAK_CRANE_FLY = "weak_crane_fly";
	public const string FIGHT_ID_NORMAL_CRANE_FLY = "normal_crane_fly";
	public const string FIGHT_ID_STRONG_CRANE_FLY = "strong_crane_fly";
	public const string FIGHT_ID_RESCUE_KEATON = "rescue_keaton";
	public const string FIGHT_ID_DUST_MITES = "dust_mites";
	public const string FIGHT_ID_YANNIS = "yannis";
	public const string FIGHT_ID_GIANT_MOTH_TRADESTATION = "giant_moth_tradestation";
    public const string FIGHT_ID_CENTIPEDE = "centipede";

	/// <summary>
	/// Drives the opponent's play. Each factory builds a fresh ThinkingFightAI with its own pair of
	/// arguments.
	/// </summary>
	protected FightAI _opponentAI;

    public EighthContinentFight () 
    { }

    public FightAI opponentAI
    {
        get { return _opponentAI; }
        set { _opponentAI = value; } 
    }

    /// <summary>
    /// An instance wrapper around the static GetInstance. It does not read or change the object it
    /// is called on.
    /// </summary>
    public EighthContinentFight Create (string id)
    {
        return GetInstance(id);
    }

    public static EighthContinentFight GetInstance (string id)
    {
        EighthContinentFight fight = null;

        // uses the magic of Reflection to convert, e.g., feral_hound into CreateFight_feral_hound
        System.Type fightType = typeof(EighthContinentFight);
        // Static plus NonPublic matches the protected static CreateFight_ methods below. A public
        // factory would not be found with these flags.
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
        // The match is exact and case-sensitive. For example, "feral_hound" finds
        // CreateFight_feral_hound, but "Feral_Hound" finds nothing.
        System.Reflection.MethodInfo methodInfo = fightType.GetMethod("CreateFight_" + id, flags);	
        if (methodInfo != null)
        {
            // Factories are static and take no arguments, so both the target and the argument
            // array are null.
            fight = (EighthContinentFight) methodInfo.Invoke(null, null);
            // Only Morgan's deck is filtered, keyed by the opponent's id, for example
            // "feral_hound" in the feral hound fight.
            if (fight.player.id == EighthContinentParticipant.PARTICIPANT_ID_MORGAN)
            {
                fight.player.deck.RemoveCardsThatDoNotApplyToOpponent(fight.opponent.id);
            }
			// This runs for every created fight, after the filtering. Venues built without card
			// ids, such as "default", add nothing.
			fight.venue.AddVenueSpecificCards(fight.player.deck);
        }
        else
        {
            // An unknown id is only logged, and the caller receives null.
            Debug.Log("Couldn't create Fight " + id);
        }

        return fight;
    }

    /// <summary>
    /// Every factory call builds new participant, venue and AI objects, so two fights created from
    /// the same id share none of them.
    /// </summary>
    protected static EighthContinentFight CreateFight_first_with_keaton ()
    {
        EighthContinentFight fight = new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
                            opponent = EighthContinentParticipant.GetInstance("first_fight_keaton"),
							venue = EighthContinentVenue.GetInstance("default"),
							opponentAI = new ThinkingFightAI(80, -1)
                        };
        // Overrides the starting points after creation. Keaton begins at 20 while his maximum
        // stays at the 25 set by CreateParticipant_first_fight_keaton.
        fight.opponent.bodyPoints = 20;
        return fight;
    }

    /// <summary>
    /// A feral hound at the default venue, which adds no cards to Morgan's deck.
    /// </summary>
    protected static EighthContinentFight CreateFight_feral_hound ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_FERAL_HOUND), 
							venue = EighthContinentVenue.GetInstance("default"),
							opponentAI = new ThinkingFightAI(50, 2)
                        };
    }
    
    /// <summary>
    /// The bandit pair use the same venue and the same ThinkingFightAI(40, 1). They differ only in
    /// the participant id, which gives 35 or 25 body points.
    /// </summary>
    protected static EighthContinentFight CreateFight_bearded_bandit ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_BEARDED_BANDIT), 
							venue = EighthContinentVenue.GetInstance("default"),
							opponentAI = new ThinkingFightAI(40, 1)
                        };
    }

    protected static EighthContinentFight CreateFight_weak_bearded_bandit ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_WEAK_BEARDED_BANDIT), 
							venue = EighthContinentVenue.GetInstance("default"),
							opponentAI = new ThinkingFightAI(40, 1)
                        };
    }
    
    /// <summary>
    /// This is the only factory whose ThinkingFightAI gets a first argument of 0.
    /// </summary>
    protected static EighthContinentFight CreateFight_earwig_nymphs ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_EARWIG_NYMPHS), 
							venue = EighthContinentVenue.GetInstance("default"),
							opponentAI = new ThinkingFightAI(0, -1)
                        };
    }

    /// <summary>
    /// The two female earwig fights differ only in the opponent participant. Both use the brick
    /// venue, which adds the "brick_throw" card.
    /// </summary>
    protected static EighthContinentFight CreateFight_weak_female_earwig ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_WEAK_FEMALE_EARWIG), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_BRICK),
							opponentAI = new ThinkingFightAI(50, 0)
                        };
    }

    protected static EighthContinentFight CreateFight_strong_female_earwig ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_STRONG_FEMALE_EARWIG), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_BRICK),
							opponentAI = new ThinkingFightAI(50, 0)
                        };
    }

    /// <summary>
    /// Both male earwig fights use the girder venue, which adds "girder_kebab" and "tag_team", and
    /// a ThinkingFightAI(50, 2).
    /// </summary>
    protected static EighthContinentFight CreateFight_weak_male_earwig ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_WEAK_MALE_EARWIG), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_GIRDER_WITH_KEATON),
							opponentAI = new ThinkingFightAI(50, 2)
                        };
    }

    protected static EighthContinentFight CreateFight_strong_male_earwig ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_STRONG_MALE_EARWIG), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_GIRDER_WITH_KEATON),
							opponentAI = new ThinkingFightAI(50, 2)
                        };
    }

    /// <summary>
    /// The lighter venue adds "lighter_fighter" to Morgan's deck.
    /// </summary>
    protected static EighthContinentFight CreateFight_giant_moth ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_GIANT_MOTH), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_KEATON_WITH_LIGHTER),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }

    /// <summary>
    /// All three crane fly fights use the barrier venue, which adds "fence_toast", and
    /// ThinkingFightAI(50, 1). Only the opponent participant changes.
    /// </summary>
    protected static EighthContinentFight CreateFight_weak_crane_fly ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_WEAK_CRANE_FLY), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_BARRIER),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }

    protected static EighthContinentFight CreateFight_normal_crane_fly ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_NORMAL_CRANE_FLY), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_BARRIER),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }

    protected static EighthContinentFight CreateFight_strong_crane_fly ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_STRONG_CRANE_FLY), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_BARRIER),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }

    /// <summary>
    /// Passes FIGHT_ID_EARWIG_NYMPHS as a participant id. Its text "earwig_nymphs" equals
    /// PARTICIPANT_ID_EARWIG_NYMPHS, so the opponent is the earwig nymph participant, and Morgan's
    /// deck is filtered against that id.
    /// </summary>
    protected static EighthContinentFight CreateFight_rescue_keaton ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(FIGHT_ID_EARWIG_NYMPHS), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_DEFAULT),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }

    /// <summary>
    /// The junk venue adds "hail_of_junk".
    /// </summary>
    protected static EighthContinentFight CreateFight_dust_mites ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_DUST_MITES), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_JUNK),
							opponentAI = new ThinkingFightAI(75, 1)
                        };
    }

    /// <summary>
    /// The stone venue adds "stone_throw".
    /// </summary>
    protected static EighthContinentFight CreateFight_yannis ()
    {
        return new EighthContinentFight {
                            player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_YANNIS), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_STONE),
							opponentAI = new ThinkingFightAI(50, 2)
                        };
    }

    /// <summary>
    /// Same giant moth opponent and AI arguments as CreateFight_giant_moth. The venue here is the
    /// default one, which adds no cards, instead of the lighter venue.
    /// </summary>
    protected static EighthContinentFight CreateFight_giant_moth_tradestation ()
    {
        return new EighthContinentFight {
			player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_GIANT_MOTH), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_DEFAULT),
							opponentAI = new ThinkingFightAI(50, 1)
                        };
    }
    
	/// <summary>
	/// The tradestation venue adds "trade_bloc". The AI's first argument is 80, as in the first
	/// Keaton fight.
	/// </summary>
	protected static EighthContinentFight CreateFight_centipede ()
	{
		return new EighthContinentFight {
							player = EighthContinentParticipant.GetInstance("morgan"), 
							opponent = EighthContinentParticipant.GetInstance(EighthContinentParticipant.PARTICIPANT_ID_CENTIPEDE), 
							venue = EighthContinentVenue.GetInstance(EighthContinentVenue.VENUE_ID_TRADESTATION),
							opponentAI = new ThinkingFightAI(80, 1)
						};
	}
}

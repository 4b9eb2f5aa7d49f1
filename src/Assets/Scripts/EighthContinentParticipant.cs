/*
 * Builds the combatants used by fights. GetInstance maps an id to a protected static
 * CreateParticipant_ factory by reflection and invokes it; for unknown ids it logs a message and
 * returns null. Morgan's factory reads the deck and body points from the current bookmark on
 * EighthContinentBehaviour.INSTANCE. Every opponent factory sets a fixed name, short name,
 * portrait element name and deck id, and starts the opponent at full body points. Several
 * opponents share a deck id and differ only in body points, such as the weak and strong earwigs.
 */
using UnityEngine;

/// <summary>
/// A Participant models (in an agnostic way) a person who could take part in a conflict, with 
/// variables like name, abilities, points, etc.  Depeding on the eventual invocation, a 
/// participant may also need to have references to other resources, like an avatar view, a team,
/// a device, etc.  Agnostic about the scoring systems of the game, card game specifics and display
/// ids.
/// </summary>
public class EighthContinentParticipant : Participant
{
    /// <summary>
    /// Each id's text must match a CreateParticipant_ method suffix. EighthContinentFight compares
    /// the player's id against PARTICIPANT_ID_MORGAN to decide whether to filter that player's
    /// deck.
    /// </summary>
    public const string PARTICIPANT_ID_MORGAN = "morgan";
    public const string PARTICIPANT_ID_FIRST_FIGHT_KEATON = "first_fight_keaton";
    public const string PARTICIPANT_ID_FERAL_HOUND = "feral_hound";
    public const string PARTICIPANT_ID_BEARDED_BANDIT = "bearded_bandit";
    public const string PARTICIPANT_ID_WEAK_BEARDED_BANDIT = "weak_bearded_bandit";
    public const string PARTICIPANT_ID_EARWIG_NYMPHS = "earwig_nymphs";
    public const string PARTICIPANT_ID_WEAK_FEMALE_EARWIG = "weak_female_earwig";
    public const string PARTICIPANT_ID_STRONG_FEMALE_EARWIG = "strong_female_earwig";
    public const string PARTICIPANT_ID_WEAK_MALE_EARWIG = "weak_male_earwig";
    public const string PARTICIPANT_ID_STRONG_MALE_EARWIG = "strong_male_earwig";
    public const string PARTICIPANT_ID_GIANT_MOTH = "giant_moth";
    public const string PARTICIPANT_ID_WEAK_CRANE_FLY = "weak_crane_fly";
    public const string PARTICIPANT_ID_NORMAL_CRANE_FLY = "normal_crane_fly";
    public const string PARTICIPANT_ID_STRONG_CRANE_FLY = "strong_crane_fly";
    public const string PARTICIPANT_ID_DUST_MITES = "dust_mites";
    public const string PARTICIPANT_ID_YANNIS = "yannis";
    public const string PARTICIPANT_ID_CENTIPEDE = "centipede";

	/// <summary>
	/// Sprite element name for an opponent's portrait. Morgan's factory leaves it unset.
	/// </summary>
	protected string _portraitElementName;

    public EighthContinentParticipant () 
    { }

    public string portraitElementName
    {
        get { return _portraitElementName; }
        set { _portraitElementName = value; }
    }

    /// <summary>
    /// An instance wrapper around the static GetInstance. It does not touch the object it is called
    /// on.
    /// </summary>
    public EighthContinentParticipant Create (string id)
    {
        return GetInstance(id);
    }

    public static EighthContinentParticipant GetInstance (string id)
    {
        EighthContinentParticipant participant = null;
        
        // uses the magic of Reflection to convert, e.g., feral_hound into CreateParticipant_feral_hound
        System.Type participantType = typeof(EighthContinentParticipant);
        // Static plus NonPublic matches the protected static factories below. A public factory
        // would be missed.
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
        // For example, "giant_moth" becomes CreateParticipant_giant_moth. An id with no such
        // method leaves methodInfo null.
        System.Reflection.MethodInfo methodInfo = participantType.GetMethod("CreateParticipant_" + id, flags);	
        if (methodInfo != null)
        {
            // Factories take no arguments, so the target and the argument array are both null.
            participant = (EighthContinentParticipant) methodInfo.Invoke(null, null);
        }
        else
        {
            // Unknown ids are only logged, and null is returned. A fight factory storing that null
            // would carry it as its opponent.
            Debug.Log("Couldn't create Participant " + id);
        }

        return participant;
    }

    protected static EighthContinentParticipant CreateParticipant_morgan () 
    {
        EighthContinentParticipant participant = new EighthContinentParticipant {
                            id = PARTICIPANT_ID_MORGAN, 
                            name = "Morgan", 
                            shortName = "Morgan"
                        };
        // Without a current bookmark, Morgan gets only an id and names. Deck and body points keep
        // whatever defaults Participant gives them.
        if (EighthContinentBehaviour.INSTANCE.currentBookmark != null)
        {
            // The deck comes from EighthContinentDeck.GetCopy of the bookmark's deck. The as cast
            // passes null if that deck is not an EighthContinentDeck.
            // EighthContinentFight.GetInstance later removes and adds cards on the deck stored
            // here.
            participant.deck = EighthContinentDeck.GetCopy(EighthContinentBehaviour.INSTANCE.currentBookmark.deck as EighthContinentDeck);
            participant.maxBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
            // Current points come from the bookmark, so Morgan can begin a fight below his
            // maximum.
            participant.bodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();			
        }
        return participant;
    }

    protected static EighthContinentParticipant CreateParticipant_first_fight_keaton ()
    {
        // Keaton starts at 25 here, but CreateFight_first_with_keaton lowers his current points to
        // 20 after this returns.
        return new EighthContinentParticipant {
                            id = PARTICIPANT_ID_FIRST_FIGHT_KEATON, 
							name = "Keaton", 
							shortName = "Keaton", 
							portraitElementName = "keaton", 
                            deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_FIRST_FIGHT_KEATON), 
                            maxBodyPoints = 25, 
                            bodyPoints = 25
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_feral_hound ()
    {
        // Opponent participants start with body points equal to their maximum. For example, the
        // hound is 30 of 30.
        return new EighthContinentParticipant {
							id = PARTICIPANT_ID_FERAL_HOUND, 
            				name = "Feral Hound", 
            				shortName = "Hound", 
            				portraitElementName = "attack_dog", 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_FERAL_HOUND), 
                            maxBodyPoints = 30, 
                            bodyPoints = 30
                        };
    }
    
    protected static EighthContinentParticipant CreateParticipant_bearded_bandit ()
    {
        return new EighthContinentParticipant {
                            id = PARTICIPANT_ID_BEARDED_BANDIT, 
            				name = "Bearded Bandit", 
            				shortName = "Bandit", 
            				portraitElementName = "brigand", 
                            deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_BEARDED_BANDIT), 
                            maxBodyPoints = 35, 
                            bodyPoints = 35
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_weak_bearded_bandit ()
    {
        // Shares the bearded bandit's names, portrait and deck id but has 25 body points instead
        // of 35. Only the id tells the two apart.
        return new EighthContinentParticipant {
            				id = PARTICIPANT_ID_WEAK_BEARDED_BANDIT, 
            				name = "Bearded Bandit", 
            				shortName = "Bandit", 
            				portraitElementName = "brigand", 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_BEARDED_BANDIT), 
                            maxBodyPoints = 25, bodyPoints = 25
                        };
    }
    
    protected static EighthContinentParticipant CreateParticipant_earwig_nymphs ()
    {
        // The deck id equals the participant id, so this deck lookup uses "earwig_nymphs".
        return new EighthContinentParticipant {
            				id = PARTICIPANT_ID_EARWIG_NYMPHS, 
            				name = "Giant Earwig Nymphs", 
            				shortName = "Nymphs", 
							portraitElementName = "earwig_nymph", 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_EARWIG_NYMPHS), 
                            maxBodyPoints = 40, 
                            bodyPoints = 40
						};
    }

    protected static EighthContinentParticipant CreateParticipant_weak_female_earwig ()
    {
        // The weak and strong female earwigs share the "female_earwig" deck and differ only in
        // body points, 35 against 40.
        return new EighthContinentParticipant {
							id = PARTICIPANT_ID_WEAK_FEMALE_EARWIG, 
							name = "Female Giant Earwig", 
							shortName = "Earwig", 
							portraitElementName = "earwig", 
							deck = EighthContinentDeck.GetInstance("female_earwig"), 
                            maxBodyPoints = 35, 
                            bodyPoints = 35
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_strong_female_earwig ()
    {
        return new EighthContinentParticipant {
							id = PARTICIPANT_ID_STRONG_FEMALE_EARWIG, 
							name = "Female Giant Earwig", 
							shortName = "Earwig", 
							portraitElementName = "earwig", 
							deck = EighthContinentDeck.GetInstance("female_earwig"), 
                            maxBodyPoints = 40, 
                            bodyPoints = 40
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_weak_male_earwig ()
    {
        // The male earwig pair share the "male_earwig" deck, with 45 and 50 body points.
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_WEAK_MALE_EARWIG, 
			name = "Male Giant Earwig", 
			shortName = "Earwig", 
			portraitElementName = "earwig", 
							deck = EighthContinentDeck.GetInstance("male_earwig"), 
                            maxBodyPoints = 45, 
                            bodyPoints = 45
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_strong_male_earwig ()
    {
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_STRONG_MALE_EARWIG, 
			name = "Male Giant Earwig", 
			shortName = "Earwig", 
			portraitElementName = "earwig", 
							deck = EighthContinentDeck.GetInstance("male_earwig"), 
                            maxBodyPoints = 50, 
                            bodyPoints = 50
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_giant_moth ()
    {
        // Both giant moth fights in EighthContinentFight build this same participant.
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_GIANT_MOTH, 
			name = "Giant Moth", 
			shortName = "Moth", 
			portraitElementName = "moth", 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_GIANT_MOTH), 
                            maxBodyPoints = 45, 
                            bodyPoints = 45
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_weak_crane_fly ()
    {
        // The weak and normal crane flies share the "crane_fly" deck, with 35 and 40 body points.
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_WEAK_CRANE_FLY, 
			name = "Crane Fly", 
			shortName = "Fly", 
			portraitElementName = "crane_fly", 
							deck = EighthContinentDeck.GetInstance("crane_fly"), 
                            maxBodyPoints = 35, 
                            bodyPoints = 35
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_normal_crane_fly ()
    {
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_NORMAL_CRANE_FLY, 
			name = "Crane Fly", 
			shortName = "Fly", 
			portraitElementName = "crane_fly", 
							deck = EighthContinentDeck.GetInstance("crane_fly"), 
                            maxBodyPoints = 40, 
                            bodyPoints = 40
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_strong_crane_fly ()
    {
        // Unlike its two siblings, this one looks up a deck under its own id, "strong_crane_fly",
        // rather than "crane_fly", and has 45 body points.
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_STRONG_CRANE_FLY, 
			name = "Crane Fly", 
			shortName = "Fly", 
			portraitElementName = "crane_fly", 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_STRONG_CRANE_FLY), 
                            maxBodyPoints = 45, 
                            bodyPoints = 45
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_dust_mites ()
    {
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_DUST_MITES, 
			name = "Dust Mite Swarm", 
			shortName = "Swarm", 
			portraitElementName = PARTICIPANT_ID_DUST_MITES, 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_DUST_MITES), 
                            maxBodyPoints = 50, 
                            bodyPoints = 50
                        };
    }

    protected static EighthContinentParticipant CreateParticipant_yannis ()
    {
        // The display name "Cyclops" differs from the id "yannis". Lookups and deck filtering use
        // only the id.
        return new EighthContinentParticipant {
			id = PARTICIPANT_ID_YANNIS, 
			name = "Cyclops", 
			shortName = "Cyclops", 
			portraitElementName = PARTICIPANT_ID_YANNIS, 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_YANNIS), 
                            maxBodyPoints = 40, 
                            bodyPoints = 40
                        };
    }

	protected static EighthContinentParticipant CreateParticipant_centipede ()
	{
		// At 50 body points, the centipede ties with the dust mites and the strong male earwig for
		// the highest maximum among these opponents.
		return new EighthContinentParticipant {
			id = PARTICIPANT_ID_CENTIPEDE, 
			name = "Centipede", 
			shortName = "Centipede", 
			portraitElementName = PARTICIPANT_ID_CENTIPEDE, 
							deck = EighthContinentDeck.GetInstance(PARTICIPANT_ID_CENTIPEDE), 
							maxBodyPoints = 50, 
							bodyPoints = 50
						};
	}
}

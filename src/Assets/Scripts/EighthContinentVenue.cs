
/// <summary>
/// A Venue models (in an agnostic way) a circumstance in which a conflict takes place, 
/// with variables like the venue type and weather.  Each venue may add its own cards to the 
/// player's deck.
/// </summary>
public class EighthContinentVenue : Venue
{
    public const string VENUE_ID_DEFAULT = "default";
    public const string VENUE_ID_BRICK = "brick";
    public const string VENUE_ID_GIRDER_WITH_KEATON = "girder_with_keaton";
    public const string VENUE_ID_KEATON_WITH_LIGHTER = "keaton_with_lighter";
    public const string VENUE_ID_BARRIER = "barrier";
    public const string VENUE_ID_JUNK = "junk";
    public const string VENUE_ID_STONE = "stone";
    public const string VENUE_ID_TRADESTATION = "tradestation";

    public EighthContinentVenue ()
    { }

    /// <summary>
    /// Returns a new venue on every call and never caches one, so changing its card list affects
    /// only that call's result.
    /// </summary>
    public static EighthContinentVenue GetInstance (string id)
    {
        EighthContinentVenue venue = new EighthContinentVenue();
		// A C# string switch sends null and unknown ids to the default branch. Those ids, and
		// "default" itself, get a venue that adds no cards.
		switch(id) {
			case (VENUE_ID_BRICK) :
				venue.venueCardIdList.Add("brick_throw");
				break;
			// This is the only venue that adds two cards.
			case (VENUE_ID_GIRDER_WITH_KEATON) :
				venue.venueCardIdList.Add("girder_kebab");
				venue.venueCardIdList.Add("tag_team");
				break;
			case (VENUE_ID_KEATON_WITH_LIGHTER) :
				venue.venueCardIdList.Add("lighter_fighter");
				break;
			case (VENUE_ID_BARRIER) :
				venue.venueCardIdList.Add("fence_toast");
				break;
			case (VENUE_ID_JUNK) :
				venue.venueCardIdList.Add("hail_of_junk");
				break;
			case (VENUE_ID_STONE) :
				venue.venueCardIdList.Add("stone_throw");
				break;
			case (VENUE_ID_TRADESTATION) :
				venue.venueCardIdList.Add("trade_bloc");
				break;
			case (VENUE_ID_DEFAULT) :
			default :
				break;
				
		}
        return venue;
    }
}

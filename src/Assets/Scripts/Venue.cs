using System.Collections.Generic;

public class Venue  {

	protected List<string> _venueCardIdList;
	
	protected string _backgroundElementName;
	
	public Venue() {
		_venueCardIdList = new List<string>();
		
		_backgroundElementName = null;
	}
	
	/**
	 * Ids of cards that are added to the deck when fighting in this
	 * venue.
	 */
	public List<string> venueCardIdList {
		get { return _venueCardIdList; }
		set { _venueCardIdList = value; }
	}

	public string backgroundElementName {
		get { return _backgroundElementName; }
		set { _backgroundElementName = value; }
	}

	/// <summary>
	/// Calls deck.Add once per list entry in order, so a repeated id is added twice.
	/// </summary>
	public virtual void AddVenueSpecificCards(Deck deck) {
		for (int i = 0; i < _venueCardIdList.Count; i++) {
			deck.Add (_venueCardIdList[i]);
		}
	}
}

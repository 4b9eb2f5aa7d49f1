/**
 * Combat fight participant.
 */

public class Participant {

	protected string _id;
	protected string _name;
	protected string _shortName;
	protected Deck _deck;

	/// <summary>
	/// Plain values; nothing here keeps bodyPoints within zero and maxBodyPoints.
	/// </summary>
	protected int _maxBodyPoints;
	protected int _bodyPoints;

	public Participant () {
	}

	public string id {
		get { return _id; }
		set { _id = value; }
	}

	public string name {
		get { return _name; }
		set { _name = value; }
	}

	public string shortName {
		get { return _shortName; }
		set { _shortName = value; }
	}

	public Deck deck {
		get { return _deck; }
		// Assigning a deck also sets that deck's owner to this participant, so the value must not
		// be null.
		set { 
			_deck = value; 
			_deck.owner = this;
		}
	}

	public int maxBodyPoints {
		get { return _maxBodyPoints; }
		set { _maxBodyPoints = value; }
	}

	public int bodyPoints {
		get { return _bodyPoints; }
		set { _bodyPoints = value; }
	}
}

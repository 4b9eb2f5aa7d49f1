/**
 * Represents a fight, that combat card game you have with opponents
 * throughout the story.
 */
public class Fight {

	protected Venue _venue;

	protected Participant _player;
	protected Participant _opponent;

	/// <summary>
	/// Venue, player and opponent all stay null until assigned.
	/// </summary>
	public Fight () {
	}

	public Venue venue {
		get { return _venue; }
		set { _venue = value; }
	}

	public Participant player {
		get { return _player; }
		set { _player = value; }
	}

	public Participant opponent {
		get { return _opponent; }
		set { _opponent = value; }
	}
}

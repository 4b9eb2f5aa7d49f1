using System.Collections.Generic;

/**
 * Description: Removes the specified card from the bookmark's deck. If the
 * card is in the deck more than once, only one copy is removed.
 */
public class RemoveCombatCardPageVisitAction : PageVisitAction {

	protected string _cardId;

	public RemoveCombatCardPageVisitAction(string cardId) {
		_cardId = cardId;
	}

	public void PerformAction(Bookmark bookmark) {
		// Each run removes one more copy, so running it twice removes two.
		bookmark.deck.Remove (_cardId);
	}

}

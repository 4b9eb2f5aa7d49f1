/// <summary>
/// Option condition met when the bookmark's deck holds at least one card whose id equals the given
/// id.
/// </summary>
public class CombatCardPresentOptionCondition : OptionCondition {
	protected string cardId;

	/** construction **/
	public CombatCardPresentOptionCondition (string cardId) {
		this.cardId = cardId;
	}

	/** OptionCondition methods **/
	public bool IsMet (Bookmark bookmark) {
		return bookmark.deck.Contains(cardId);
	}
}

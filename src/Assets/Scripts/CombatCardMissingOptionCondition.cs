/// <summary>
/// Option condition met when the bookmark's deck holds no card whose id equals the given id.
/// </summary>
public class CombatCardMissingOptionCondition : OptionCondition {
	protected string cardId;

	/** construction **/
	public CombatCardMissingOptionCondition (string cardId) {
		this.cardId = cardId;
	}

	/** OptionCondition methods **/
	public bool IsMet (Bookmark bookmark) {
		return !bookmark.deck.Contains(cardId);
	}
}

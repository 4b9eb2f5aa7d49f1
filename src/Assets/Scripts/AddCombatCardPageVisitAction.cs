/// <summary>
/// Adds a card to the bookmark's deck, at a fixed position when one is given.
/// </summary>
public class AddCombatCardPageVisitAction : PageVisitAction
{
	protected string _cardId;
	protected int _index;

	public AddCombatCardPageVisitAction(string cardId, int index = -1)
	{
		this._cardId = cardId;
		this._index = index;
	}

	public void PerformAction(Bookmark bookmark)
	{
		// An index of -1, the default, means no position, so the plain Add overload is used.
		if (this._index != -1)
		{
			bookmark.deck.Add(this._cardId, this._index);
		}
		else
		{
			bookmark.deck.Add(this._cardId);
		}
	}
}

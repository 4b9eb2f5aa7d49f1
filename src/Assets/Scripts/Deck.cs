/*
 * Ordered collection of cards owned by a participant. Cards are added ready-made or built by id
 * through a CardFactory, which SetCardFactory must supply before any id-based Add; every add sets
 * the card's deck so Round can reach card.deck.owner. Lookup and removal match on card id, and
 * saving and loading hand the whole list to PlayerPrefsSerializationUtils.
 */
using System.Collections.Generic;
using UnityEngine;

public class Deck : PlayerPrefsSerializable {
	protected CardFactory _cardFactory;
	protected Participant _owner;
	protected List<Card> _cardList;

    /** construction **/

    public Deck() {
		_cardList = new List<Card>();
	}

	/** getters and setters **/

	public Participant owner {
		get { return _owner; }
		set { _owner = value; }
	}

	/** methods **/

	public void SetCardFactory(CardFactory cardFactory) {
		_cardFactory = cardFactory;
	}

	/// <summary>
	/// A null from the factory is only logged; the deck is left unchanged.
	/// </summary>
	public void Add(string cardId) {
		Card card = _cardFactory.Create(cardId);
		if (card != null) {
			card.deck = this;
			_cardList.Add(card);
		} else {
			Debug.Log("couldn't create card '" + cardId + "'");
		}
	}

	public void Add(string cardId, int index) {
		Card card = _cardFactory.Create(cardId);
		if (card != null) {
			card.deck = this;
			// List.Insert accepts indexes from 0 to the current count; anything else throws.
			_cardList.Insert(index, card);
		} else {
			Debug.Log("couldn't create card '" + cardId + "'");
		}
	}

	public void Add(Card card) {
		card.deck = this;
		_cardList.Add(card);
	}

	public void Add(Card card, int index) {
		card.deck = this;
		_cardList.Insert(index, card);
	}

	/// <summary>
	/// Removes only the first card with a matching id and does nothing when none matches.
	/// </summary>
	public void Remove(string cardId) {
		for (int i = 0; i < _cardList.Count; i++) {
			if (_cardList[i].id.Equals(cardId)) {
				_cardList.RemoveAt(i);
				break;
			}
		}
	}

	public int GetCardCount() {
		return _cardList.Count;
	}
	
	/// <summary>
	/// Returns the live list, so changes made by callers change the deck.
	/// </summary>
	public List<Card> GetCardList() {
		return _cardList;
	}
	
	public bool Contains(string cardId) {
		for (int i = 0; i < _cardList.Count; i++) {
			if (_cardList[i].id.Equals(cardId)) {
				return true;
			}
		}
		return false;
	}

	public void Reset() {
		for (int i = 0; i < _cardList.Count; i++) {
			_cardList[i].Reset();
		}
	}

	public void RemoveCardsThatDoNotApplyToOpponent(string opponentParticipantId) {
		for (int i = 0; i < _cardList.Count; i++) {
			if (!_cardList[i].AppliesToOpponent(opponentParticipantId)) {
				_cardList.RemoveAt(i);
				// Steps back so the card shifted into slot i is also checked: removing index 1 of
				// [A, B, C] moves C to index 1, which the next pass examines.
				i--;
			}
		}
	}

	/** PlayerPrefsSerializable interface **/

	public virtual void Save(string keyPrefix) {
		PlayerPrefsSerializationUtils.SaveSerializableList(
			keyPrefix,
			"cardList",
			_cardList
		);
	}
	
	public virtual void Load(string keyPrefix) {
		PlayerPrefsSerializationUtils.LoadSerializableList(
			keyPrefix,
			"cardList",
			System.Type.GetType("Card"),
			_cardList
		);
	}
}

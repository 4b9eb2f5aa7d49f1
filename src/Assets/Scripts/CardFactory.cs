/**
 * Creates cards from their ids.
 */
public interface CardFactory {
	Card Create(string cardId);
}

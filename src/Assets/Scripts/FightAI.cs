/**
 * Chooses the cards that a computer-controlled participant plays in a fight.
 */
public interface FightAI
{
	Card SelectAttackingCard(Participant me, Participant them);
	/// <summary>
	/// The defending card is chosen knowing the attacking card it must answer.
	/// </summary>
	Card SelectDefendingCard(Participant me, Participant them, Card attackingCard);
}

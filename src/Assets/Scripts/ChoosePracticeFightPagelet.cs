/**
 * The ratings of practice fights.
 */
public class ChoosePracticeFightPagelet
{
	public static readonly string[] RATINGS = new string[] {"Untested", "Beaten", "Scrapper", "Brawler", "Fighter", "Warrior", "Champion"};
	public static readonly int[] RATING_SCORES = new int[] {0, 1, 50, 150, 300, 600};

	/**
	 * The rating at a difficulty: from the body points kept over all the fights
	 * won there, or "Untested" before the first fight.
	 */
	public static string GetRating(MiniGamePracticeStats stats, int difficulty)
	{
		if (stats.playedCountList[difficulty] == 0 && stats.wonCountList[difficulty] == 0)
		{
			return RATINGS[0];
		}
		int rating = 1;
		while (rating < RATING_SCORES.Length && stats.bestScoreList[difficulty] >= RATING_SCORES[rating])
		{
			rating++;
		}
		return RATINGS[rating];
	}
}

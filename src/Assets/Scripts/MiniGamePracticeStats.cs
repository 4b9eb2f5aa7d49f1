using System.Collections.Generic;

/**
 * How a mini-game has gone in practice, by difficulty: games won, games played
 * and the best score.
 */
public class MiniGamePracticeStats
{
	public List<int> wonCountList;
	public List<int> playedCountList;
	public List<int> bestScoreList;

	public MiniGamePracticeStats()
	{
		wonCountList = new List<int>();
		playedCountList = new List<int>();
		bestScoreList = new List<int>();
		for (int i = 0; i < MiniGameConstants.DIFFICULTY_NAMES.Length; i++)
		{
			wonCountList.Add(0);
			playedCountList.Add(0);
			bestScoreList.Add(0);
		}
	}
}

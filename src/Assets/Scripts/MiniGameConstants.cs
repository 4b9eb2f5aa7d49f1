public class MiniGameConstants {	
	/// <summary>
	/// Each name's index must equal its DIFFICULTY_ constant, because GetDifficulty returns the
	/// index.
	/// </summary>
	public static string[] DIFFICULTY_NAMES = new string[] {"Easy", "Normal", "Hard", "Insane"};
	public const int DIFFICULTY_EASY = 0;
	public const int DIFFICULTY_NORMAL = 1;
	public const int DIFFICULTY_HARD = 2;
	public const int DIFFICULTY_INSANE = 3;
	
	/**
	 * Given the name of a difficulty, return its index. If the value could not
	 * be found, defaults to DIFFICULTY_NORMAL.
	 */
	public static int GetDifficulty(string difficultyName) {
		var difficulty = DIFFICULTY_NORMAL;
		for (int i = 0; i < DIFFICULTY_NAMES.Length; i++) {
			// The match is case-sensitive. "easy", null or an unknown name all give
			// DIFFICULTY_NORMAL (1).
			if (DIFFICULTY_NAMES[i].Equals(difficultyName)) {
				difficulty = i;
				break;
			}
		}
		
		return difficulty;
	}
}

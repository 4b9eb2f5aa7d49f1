/// <summary>
/// The two screens: the title screen and the game.
/// </summary>
public enum ScreenId
{
	TITLE,
	GAME
}

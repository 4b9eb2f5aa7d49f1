/// <summary>
/// Holds the game's version string as a single compile-time constant.
/// </summary>
public class EighthContinentConstants {
	public const string VERSION = "1.0.7";
}

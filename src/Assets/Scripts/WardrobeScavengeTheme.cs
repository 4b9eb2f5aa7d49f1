/// <summary>
/// Configures a theme with the wood background name, a tint and five allowed piece ids, one array
/// placed in each of the four difficulty slots.
/// </summary>
public class WardrobeScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Wardrobe";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 6, 8, 7, 0};
	
	public WardrobeScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.6f, 0.4f, 0.4f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

/// <summary>
/// Configures a theme's name, background name, tint and allowed piece type ids, using the same id
/// array for every difficulty slot.
/// </summary>
public class GraveyardScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Graveyard";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {52, 0, 2, 26, 24};
	
	public GraveyardScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_grass";
		this._backgroundColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		// Fills slots 0 to 3 with one shared array.
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

/// <summary>
/// Configures the YannisHouse theme with the concrete background name, a tint and five allowed
/// piece ids, one array reused for all four difficulty slots.
/// </summary>
public class YannisHouseScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "YannisHouse";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {6, 8, 3, 7, 45};
	
	public YannisHouseScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundColor = new UnityEngine.Color(0.7f, 0.7f, 0.5f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

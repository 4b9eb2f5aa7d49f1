/// <summary>
/// Configures a theme with a white tint and four allowed piece ids, reusing the same array for each
/// of the four difficulty slots.
/// </summary>
public class MetalBoxScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "MetalBox";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 6, 8, 15};
	
	public MetalBoxScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = UnityEngine.Color.white;
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

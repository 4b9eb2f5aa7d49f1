/// <summary>
/// Configures a theme with the mud background name, a brownish tint and five allowed piece ids,
/// shared by all four difficulty slots.
/// </summary>
public class ShedScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Shed";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {1, 0, 6, 4, 5};
	
	public ShedScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundColor = new UnityEngine.Color(0.5f, 0.4f, 0.3f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

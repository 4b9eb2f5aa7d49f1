/// <summary>
/// Configures a theme with its own background name, tint and five allowed piece ids, the one array
/// filling all four difficulty slots.
/// </summary>
public class PostBoxScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "PostBox";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 6, 8, 0, 9};
	
	public PostBoxScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "hack_middle_rust";
		this._backgroundColor = new UnityEngine.Color(0.4f, 0.25f, 0.25f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

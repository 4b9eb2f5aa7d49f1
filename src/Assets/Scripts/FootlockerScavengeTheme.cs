/// <summary>
/// Wood-backed scavenge theme with a greenish tint; the allowed-piece list gets four entries,
/// indices 0 to 3, each the same array reference.
/// </summary>
public class FootlockerScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Footlocker";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 8, 9, 6, 7};
	
	public FootlockerScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.5f, 0.55f, 0.35f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

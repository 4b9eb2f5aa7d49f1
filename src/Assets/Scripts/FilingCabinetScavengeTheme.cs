/// <summary>
/// Metal-backed scavenge theme with a light grey tint; the allowed-piece list gets four entries,
/// indices 0 to 3, each the same array reference.
/// </summary>
public class FilingCabinetScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "FilingCabinet";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {39, 9, 8, 6};
	
	public FilingCabinetScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = new UnityEngine.Color(0.7f, 0.7f, 0.7f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

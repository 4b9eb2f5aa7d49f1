public class DrainScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Drain";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {0, 24, 6, 7, 52};
	
	public DrainScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundColor = new UnityEngine.Color(0.4f, 0.45f, 0.4f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		// Four entries, indexes 0 to 3, all referring to the same array.
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

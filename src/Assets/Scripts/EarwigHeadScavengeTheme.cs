public class EarwigHeadScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "EarwigHead";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {33, 41, 32, 34};
	
	public EarwigHeadScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundColor = new UnityEngine.Color(0.5f, 0.4f, 0.4f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		// Four entries, indexes 0 to 3, all referring to one shared array.
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

public class BackpackScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Backpack";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 6, 49, 8};
	
	public BackpackScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_leather";
		this._backgroundColor = new UnityEngine.Color(0.6f, 0.7f, 0.6f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		// One entry per difficulty 0 to 3, all sharing one array, so the pieces don't change with
		// difficulty.
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

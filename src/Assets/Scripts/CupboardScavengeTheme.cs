public class CupboardScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Cupboard";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {5, 7, 6, 3, 8};
	
	public CupboardScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.8f, 0.7f, 0.6f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

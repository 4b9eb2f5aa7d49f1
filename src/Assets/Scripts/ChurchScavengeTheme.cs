public class ChurchScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Church";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {4, 5, 1, 0, 8};
	
	public ChurchScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.7f, 0.6f, 0.5f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

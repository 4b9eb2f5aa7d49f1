public class CoffinScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Coffin";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {45, 3, 24, 4};
	
	public CoffinScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.4f, 0.3f, 0.3f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

public class CarBootScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "CarBoot";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {3, 6, 7, 8, 44};
	
	public CarBootScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_metal";
		this._backgroundColor = new UnityEngine.Color(0.6f, 0.6f, 0.8f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

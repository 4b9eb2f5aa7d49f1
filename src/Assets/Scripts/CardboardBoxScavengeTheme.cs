public class CardboardBoxScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "CardboardBox";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {6, 8, 3, 9, 39};
	
	public CardboardBoxScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_wood";
		this._backgroundColor = new UnityEngine.Color(0.8f, 0.65f, 0.45f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

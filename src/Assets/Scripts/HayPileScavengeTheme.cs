/// <summary>
/// Configures a theme whose time bonus is half the base value and whose piece choice favours the
/// first allowed id.
/// </summary>
public class HayPileScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "HayPile";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {28, 26, 2, 4, 24};
	
	public HayPileScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundColor = new UnityEngine.Color(0.9f,0.9f,0.9f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
	
	public override float GetTimeBonusFactor(int difficulty)
	{
		float factor = base.GetTimeBonusFactor(difficulty);
		factor *= 0.5f;
		return factor;
	}
	
	public override ScavengeBoardPiece GeneratePiece(int difficulty)
	{
		// Range(-3, 5) yields -3 to 4, and clamping the negatives to 0 gives index 0 a 4 in 8
		// chance and each other id 1 in 8.
		int index = UnityEngine.Random.Range(-3, this._allowedPieceTypes[difficulty].Length);
		if (index < 0)
		{
			index = 0;
		}
		return ScavengeBoardPiece.GetBoardPiece(this._allowedPieceTypes[difficulty][index]);
	}
}

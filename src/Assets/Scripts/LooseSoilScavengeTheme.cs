/// <summary>
/// Configures the LooseSoil theme's name, mud background name, tint and allowed piece ids, sharing
/// one id array across all four difficulty slots.
/// </summary>
public class LooseSoilScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "LooseSoil";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {1, 0, 2, 4, 24};
	
	public LooseSoilScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundColor = new UnityEngine.Color(0.8f, 0.8f, 0.5f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

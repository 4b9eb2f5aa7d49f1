public class CanalBedScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "CanalBed";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {24, 2, 7, 0, 43};
	
	public CanalBedScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_mud";
		this._backgroundColor = new UnityEngine.Color(0.5f, 0.6f, 0.5f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

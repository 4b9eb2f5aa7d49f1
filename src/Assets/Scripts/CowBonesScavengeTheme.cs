public class CowBonesScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "CowBones";
	
	protected static int[] ALLOWED_PIECE_TYPES = new int[] {45, 30, 31, 0, 2};
	
	public CowBonesScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundColor = new UnityEngine.Color(0.8f, 0.75f, 0.7f);
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		for (int i = 0; i <= 3; i++)
		{
			this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES);
		}
	}
}

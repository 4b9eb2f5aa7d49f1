/// <summary>
/// Configures a theme whose allowed piece ids widen with difficulty: four ids at slots 0 and 1,
/// five at slot 2 and six at slot 3.
/// </summary>
public class RubbleScavengeTheme : BaseScavengeTheme
{
	public static string NAME = "Rubble";
	
	protected static int[] ALLOWED_PIECE_TYPES_EASY = new int[] {1, 0, 2, 4};
	/// <summary>
	/// Same array as the easy list; static fields initialise in text order, so moving this above
	/// the easy field would leave it null.
	/// </summary>
	protected static int[] ALLOWED_PIECE_TYPES_NORMAL = ALLOWED_PIECE_TYPES_EASY;
	protected static int[] ALLOWED_PIECE_TYPES_HARD = new int[] {1, 3, 0, 2, 4};
	protected static int[] ALLOWED_PIECE_TYPES_INSANE = new int[] {1, 3, 0, 2, 4, 7};
	
	public RubbleScavengeTheme()
	{
		this._name = NAME;
		this._backgroundName = "scavenge_background_concrete";
		this._backgroundColor = UnityEngine.Color.white;
		this._allowedPieceTypes = new System.Collections.Generic.List<int[]>();
		this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES_EASY);
		this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES_NORMAL);
		this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES_HARD);
		this._allowedPieceTypes.Add(ALLOWED_PIECE_TYPES_INSANE);
	}
}

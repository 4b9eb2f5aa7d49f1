using System.Collections.Generic;
using UnityEngine;

/**
 * A scavenge theme: what the board looks like and which pieces it is filled
 * with at each difficulty.
 */
public class BaseScavengeTheme : ScavengeTheme
{
	/// <summary>
	/// Indexed by difficulty, so valid difficulties are 0 to 3; anything else throws.
	/// </summary>
	public static float[] TIME_BONUS_FACTORS = new float[] {1.0f, 0.75f, 0.5f, 0.35f};

	protected string _name;
	protected string _backgroundName;
	protected Color _backgroundColor;
	protected List<int[]> _allowedPieceTypes;

	public BaseScavengeTheme()
	{
		_backgroundColor = Color.white;
		_allowedPieceTypes = new List<int[]>();
	}

	public string GetBackgroundName()
	{
		return _backgroundName;
	}

	public Color GetBackgroundColor()
	{
		return _backgroundColor;
	}

	/**
	 * The seconds that each matched piece adds to the time left.
	 */
	public virtual float GetTimeBonusFactor(int difficulty)
	{
		return TIME_BONUS_FACTORS[difficulty];
	}

	/**
	 * A piece of one of the types allowed at the difficulty.
	 */
	public virtual ScavengeBoardPiece GeneratePiece(int difficulty)
	{
		// Needs one entry per difficulty. The integer Random.Range excludes its upper bound, so
		// every type in the array can be picked.
		int[] types = _allowedPieceTypes[difficulty];
		return ScavengeBoardPiece.GetBoardPiece(types[Random.Range(0, types.Length)]);
	}
}

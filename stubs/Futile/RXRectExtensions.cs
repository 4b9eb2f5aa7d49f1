// Futile replacement (small working stand-in for the Futile 2D framework): the Rect helper the code uses.
using UnityEngine;

public static class RXRectExtensions
{
	// The rectangle grown by the amount on every side.
	public static Rect CloneWithExpansion(this Rect rect, float expansionAmount)
	{
		return new Rect(rect.x - expansionAmount, rect.y - expansionAmount, rect.width + expansionAmount * 2f, rect.height + expansionAmount * 2f);
	}
}

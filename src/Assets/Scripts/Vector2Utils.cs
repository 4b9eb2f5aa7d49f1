using UnityEngine;

public class Vector2Utils {
	public const float PI = 3.14159265f;
	public const float TWO_PI = PI * 2f;
	public const float QUARTER_PI = PI / 4f;
	public const float THREE_QUARTERS_PI = PI * 3f / 4f;
	public const float RADIANS_TO_DEGREES = 180f / PI;

	public static Vector2 RIGHT = new Vector2(1, 0);

	/**
	 * The direction of the vector in degrees, clockwise from the right, as
	 * Futile rotates nodes.
	 */
	public static float Angle(Vector2 v) {
		// For example, (0, 1), pointing up, gives -90, and (1, 0) gives 0.
		return -(float) System.Math.Atan2(v.y, v.x) * RADIANS_TO_DEGREES;
	}

	public static Vector2 VectorBetweenPoints(Vector2 from, Vector2 to) {
		return new Vector2(to.x - from.x, to.y - from.y);
	}
}

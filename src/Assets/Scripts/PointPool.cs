/// <summary>
/// GetFromPool always builds a new Point; none is reused.
/// </summary>
public class PointPool
{
	public static Point GetFromPool()
	{
		return new Point();
	}
}

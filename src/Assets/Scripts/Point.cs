/// <summary>
/// Mutable integer x and y pair; set assigns both at once.
/// </summary>
public class Point
{
	public int x;
	public int y;

	public Point()
	{
	}

	public void set(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
}

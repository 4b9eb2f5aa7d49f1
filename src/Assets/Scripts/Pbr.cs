/// <summary>
/// Marks a forced page break and carries no data of its own.
/// </summary>
public class Pbr : Element
{
	public Pbr ()
	{
	}
}

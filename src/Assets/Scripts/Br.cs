/// <summary>
/// Adds no fields or behavior to Element, so only its type distinguishes it.
/// </summary>
public class Br : Element {
	public Br() : base() {
		
	}

}

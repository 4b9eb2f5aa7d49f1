/// <summary>
/// Adds no fields or behavior to Element, so only its type distinguishes it.
/// </summary>
public class Cr : Element {
	public Cr() : base() {
		
	}

}

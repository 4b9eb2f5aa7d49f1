/// <summary>
/// Adds nothing to Paragraph, so only its type tells the two apart.
/// </summary>
public class Heading1 : Paragraph {
	
	public Heading1() : base() {
		
	}

}

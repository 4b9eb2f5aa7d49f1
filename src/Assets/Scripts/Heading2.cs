/// <summary>
/// Adds nothing to Paragraph, so only its type tells the two apart.
/// </summary>
public class Heading2 : Paragraph {
	
	public Heading2() : base() {
		
	}

}

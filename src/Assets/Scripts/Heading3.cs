/// <summary>
/// Adds nothing to Paragraph, so only its type tells the two apart.
/// </summary>
public class Heading3 : Paragraph {
	
	public Heading3() : base() {
		
	}

}

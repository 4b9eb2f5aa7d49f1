/// <summary>
/// A part of a parsed browser document: a paragraph, an image, a break or a pagelet.
/// </summary>
public class Element {
	/// <summary>
	/// Declares no fields or behaviour, so it serves only as the common type for document parts.
	/// </summary>
	public Element() {
	}
}

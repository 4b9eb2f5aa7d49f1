/// <summary>
/// Three places to put an element: top left, top right or centred.
/// </summary>
public enum ElementStyle {
	TOP_LEFT,
	TOP_RIGHT,
	CENTRE
}

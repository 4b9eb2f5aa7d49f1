/// <summary>
/// The four font faces a browser can choose between: plain, bold, italic, or bold italic.
/// </summary>
public enum BrowserFontStyle {
	NORMAL,
	BOLD,
	ITALIC,
	BOLDITALIC
}

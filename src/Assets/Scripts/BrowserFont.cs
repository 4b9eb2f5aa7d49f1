/// <summary>
/// Pairs a font name with a BrowserFontStyle; the parameterless constructor leaves both unset.
/// </summary>
public class BrowserFont {
	
	public string name;
	public BrowserFontStyle style;
	
	public BrowserFont() {
		
	}

	public BrowserFont(string name, BrowserFontStyle style) {
		this.name = name;
		this.style = style;
	}
}

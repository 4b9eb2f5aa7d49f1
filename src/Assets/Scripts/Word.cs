/*
 * Holds one token of paragraph or heading text with the font, size multiplier and colour the
 * layout uses to draw it.
 */
using UnityEngine;
public class Word
{
	/// <summary>
	/// Opaque black is the no-colour marker; Color compares by value, so a word given exactly this
	/// colour is drawn in the style's default text colour.
	/// </summary>
	public static readonly Color NO_COLOR_SPECIFIED = new Color(0.0f, 0.0f, 0.0f, 1.0f);
	
	public string text = null;
	public BrowserFont font = null;
	public float scalingFactor = 0.0f;
	public Color color = NO_COLOR_SPECIFIED; //If it is NO_COLOR_SPECIFIED, we choose default style
	
	public Word ()
	{
		font = new BrowserFont();
		scalingFactor = 1.0f; //Start with this, it should be always supplied
		color = NO_COLOR_SPECIFIED;
	}
	
	public void SetFont(string name, bool bold, bool italic) {
		font.name = name;
		SetFontStyle(bold, italic);
	}
	
	public void SetFontStyle(bool bold, bool italic) {
		if (font != null) {
			if (bold && italic) {
				font.style = BrowserFontStyle.BOLDITALIC;
			} else if (bold && !italic) {
				font.style = BrowserFontStyle.BOLD;
			} else if (!bold && italic) {
				font.style = BrowserFontStyle.ITALIC;
			} else {
				font.style = BrowserFontStyle.NORMAL;
			}
		}
	}
}

/// <summary>
/// Holds the page-turn alpha values and computes text scale as the style default times p*p*1.5+0.5,
/// where p is the font-scale proportion. For example, p=0.5 gives 0.875.
/// </summary>
public class EighthContinentBrowserConstants {
    public static float PAGE_TURN_SHADOW_ALPHA = 0.9f;
    public static float PAGE_TURN_SHINE_ALPHA = 0.6f;
    public static float GetDefaultTextScale(Style style) {
		float factor = Preferences.GetFontScaleProportion() * Preferences.GetFontScaleProportion() * 1.5f + 0.5f;
        float textScale = style.defaultBrowserTextScale * factor;
		return textScale;
	}
}

/// <summary>
/// Holds shared UI values as static fields: colors, font names and several Style presets, which the
/// static constructor builds once before the class is first used. Screen-dependent values (game
/// size, the game rect centred on the origin, and the inventory-item effect points and size) stay
/// zero until Init runs. Init reads Futile.screen through a platform method that hands off to
/// InitWebplayer, so call it after the screen exists and before reading those fields.
/// </summary>
public class UIConstants {
	/// <summary>
	/// RGBA components in the 0 to 1 range. STYLE.color repeats these same values as its own
	/// literal instead of reading this field.
	/// </summary>
	public static UnityEngine.Color DEFAULT_TEXT_COLOR = new UnityEngine.Color(0.4f, 0.3f, 0.2f, 1f);
	public static UnityEngine.Color DEFAULT_TEXT_DISABLED_COLOR = new UnityEngine.Color(0.35f, 0.3f, 0.25f, 1f);
	/// <summary>
	/// The credits and PDA presets scale this by 0.75 and 1.4.
	/// </summary>
	public static float DEFAULT_BROWSER_TEXT_SCALE = 0.29f;	// Default sizing for hi res screens (iPhone 4 and above?)

	/// <summary>
	/// DIALOG_STYLE differs from this base preset only in its two background colors, and
	/// CREDITS_DIALOG_STYLE differs from DIALOG_STYLE only in text scale.
	/// </summary>
	public static Style STYLE;
	public static Style DIALOG_STYLE;
	public static Style CREDITS_DIALOG_STYLE;
	public static Style PDA_STYLE;
	public static Style FIGHT_STYLE;
	/// <summary>
	/// This field and HACK_STYLE stay null until the last lines of the static constructor set them
	/// to FIGHT_STYLE.
	/// </summary>
	public static Style SCAVENGE_STYLE;
	public static Style HACK_STYLE;

	/// <summary>
	/// The outline and shadow fonts use the identical name string.
	/// </summary>
	public static string OUTLINE_FONT_NAME = "Gentium_46_outline_bold";
	public static string SHADOW_FONT_NAME = "Gentium_46_outline_bold";

	public static UnityEngine.Color DEFAULT_WARNING_TEXT_COLOR = new UnityEngine.Color(0.6f, 0, 0, 1f);
	public static UnityEngine.Color DEFAULT_HIGHLIGHT_TEXT_COLOR = new UnityEngine.Color(0.6f, 0.45f, 0.3f, 1f);
	/// <summary>
	/// This color and BRIGHTEN_PDA_ELEMENT_COLOR hold equal RGBA values but are separate fields.
	/// </summary>
	public static UnityEngine.Color BRIGHTEN_COMBAT_CARD_BUTTON_COLOR = new UnityEngine.Color(0.2f, 0.2f, 0.2f, 1f);
	public static UnityEngine.Color BRIGHTEN_PDA_ELEMENT_COLOR = new UnityEngine.Color(0.2f, 0.2f, 0.2f, 1f);

	/// <summary>
	/// Static field initializers run before this body no matter where they appear in the class, so
	/// the DEFAULT_ color and scale fields already hold their values when the presets read them.
	/// </summary>
	static UIConstants() {
		STYLE = new Style();
		STYLE.color = new UnityEngine.Color(0.4f, 0.3f, 0.2f, 1f);
		STYLE.pressedColor = new UnityEngine.Color(1f, 0.75f, 0.5f, 1f);
		STYLE.backgroundColor = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 0.4f);
		STYLE.backgroundPressedColor = new UnityEngine.Color(1f, 1f, 1f, 0.6f);
		
		// Sprite element names for widget parts; every preset here sets exactly the same names.
		STYLE.buttonBackgroundElementName = "option_button";
		STYLE.tickElementName = "tick";
		STYLE.crossElementName = "cross";
		STYLE.radioElementName = "radio_button";
		STYLE.radioSelectedElementName = "radio_button_selected";
		STYLE.arrowUpElementName = "arrow_up";
		STYLE.arrowRightElementName = "arrow_right";
		STYLE.arrowDownElementName = "arrow_down";
		STYLE.arrowLeftElementName = "arrow_left";
		STYLE.sliderBackgroundElementName = "slider_background";
		STYLE.sliderBarElementName = "slider_bar";
		STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
		STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
		STYLE.maximizeElementName = "maximize";
		STYLE.minimizeElementName = "minimize";
		STYLE.backElementName = "arrow_back";
		STYLE.homeElementName = "home";

		// One font name for each weight and slant combination, plus a base name and scale for
		// browser text.
		STYLE.fontNameNormal = "Gentium_46_normal";
		STYLE.fontNameBold = "Gentium_46_bold";
		STYLE.fontNameItalic = "Gentium_46_italic";
		STYLE.fontNameBoldItalic = "Gentium_46_bolditalic";
		STYLE.defaultLabelScale = 1f;
		STYLE.defaultBrowserFontBasename = "Gentium_46";
		// Resolves to 0.29, the same value the dialog and fight presets use.
		STYLE.defaultBrowserTextScale = DEFAULT_BROWSER_TEXT_SCALE;

		STYLE.textColor = DEFAULT_TEXT_COLOR;
		STYLE.textDisabledColor = DEFAULT_TEXT_DISABLED_COLOR;

		// Darker backgrounds than STYLE: 0.5 and 0.9 grey in place of 0.8 and 1.0, with the same
		// alphas.
		DIALOG_STYLE = new Style();
		DIALOG_STYLE.color = new UnityEngine.Color(0.4f, 0.3f, 0.2f, 1f);
		DIALOG_STYLE.pressedColor = new UnityEngine.Color(1f, 0.75f, 0.5f, 1f);
		DIALOG_STYLE.backgroundColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.4f);
		DIALOG_STYLE.backgroundPressedColor = new UnityEngine.Color(0.9f, 0.9f, 0.9f, 0.6f);

		DIALOG_STYLE.buttonBackgroundElementName = "option_button";
		DIALOG_STYLE.tickElementName = "tick";
		DIALOG_STYLE.crossElementName = "cross";
		DIALOG_STYLE.radioElementName = "radio_button";
		DIALOG_STYLE.radioSelectedElementName = "radio_button_selected";
		DIALOG_STYLE.arrowUpElementName = "arrow_up";
		DIALOG_STYLE.arrowRightElementName = "arrow_right";
		DIALOG_STYLE.arrowDownElementName = "arrow_down";
		DIALOG_STYLE.arrowLeftElementName = "arrow_left";
		DIALOG_STYLE.sliderBackgroundElementName = "slider_background";
		DIALOG_STYLE.sliderBarElementName = "slider_bar";
		DIALOG_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
		DIALOG_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
		DIALOG_STYLE.maximizeElementName = "maximize";
		DIALOG_STYLE.minimizeElementName = "minimize";
		DIALOG_STYLE.backElementName = "arrow_back";
		DIALOG_STYLE.homeElementName = "home";

		DIALOG_STYLE.fontNameNormal = "Gentium_46_normal";
		DIALOG_STYLE.fontNameBold = "Gentium_46_bold";
		DIALOG_STYLE.fontNameItalic = "Gentium_46_italic";
		DIALOG_STYLE.fontNameBoldItalic = "Gentium_46_bolditalic";
		DIALOG_STYLE.defaultLabelScale = 1f;
		DIALOG_STYLE.defaultBrowserFontBasename = "Gentium_46";
		DIALOG_STYLE.defaultBrowserTextScale = DEFAULT_BROWSER_TEXT_SCALE;

		DIALOG_STYLE.textColor = DEFAULT_TEXT_COLOR;
		DIALOG_STYLE.textDisabledColor = DEFAULT_TEXT_DISABLED_COLOR;

		// Copies DIALOG_STYLE's values except for the browser text scale.
		CREDITS_DIALOG_STYLE = new Style();
		CREDITS_DIALOG_STYLE.color = new UnityEngine.Color(0.4f, 0.3f, 0.2f, 1f);
		CREDITS_DIALOG_STYLE.pressedColor = new UnityEngine.Color(1f, 0.75f, 0.5f, 1f);
		CREDITS_DIALOG_STYLE.backgroundColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.4f);
		CREDITS_DIALOG_STYLE.backgroundPressedColor = new UnityEngine.Color(0.9f, 0.9f, 0.9f, 0.6f);

		CREDITS_DIALOG_STYLE.buttonBackgroundElementName = "option_button";
		CREDITS_DIALOG_STYLE.tickElementName = "tick";
		CREDITS_DIALOG_STYLE.crossElementName = "cross";
		CREDITS_DIALOG_STYLE.radioElementName = "radio_button";
		CREDITS_DIALOG_STYLE.radioSelectedElementName = "radio_button_selected";
		CREDITS_DIALOG_STYLE.arrowUpElementName = "arrow_up";
		CREDITS_DIALOG_STYLE.arrowRightElementName = "arrow_right";
		CREDITS_DIALOG_STYLE.arrowDownElementName = "arrow_down";
		CREDITS_DIALOG_STYLE.arrowLeftElementName = "arrow_left";
		CREDITS_DIALOG_STYLE.sliderBackgroundElementName = "slider_background";
		CREDITS_DIALOG_STYLE.sliderBarElementName = "slider_bar";
		CREDITS_DIALOG_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
		CREDITS_DIALOG_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
		CREDITS_DIALOG_STYLE.maximizeElementName = "maximize";
		CREDITS_DIALOG_STYLE.minimizeElementName = "minimize";
		CREDITS_DIALOG_STYLE.backElementName = "arrow_back";
		CREDITS_DIALOG_STYLE.homeElementName = "home";

		CREDITS_DIALOG_STYLE.fontNameNormal = "Gentium_46_normal";
		CREDITS_DIALOG_STYLE.fontNameBold = "Gentium_46_bold";
		CREDITS_DIALOG_STYLE.fontNameItalic = "Gentium_46_italic";
		CREDITS_DIALOG_STYLE.fontNameBoldItalic = "Gentium_46_bolditalic";
		CREDITS_DIALOG_STYLE.defaultLabelScale = 1f;
		CREDITS_DIALOG_STYLE.defaultBrowserFontBasename = "Gentium_46";
		// 0.29 × 0.75 = 0.2175, a quarter smaller than the default scale.
		CREDITS_DIALOG_STYLE.defaultBrowserTextScale = DEFAULT_BROWSER_TEXT_SCALE * 0.75f;

		CREDITS_DIALOG_STYLE.textColor = DEFAULT_TEXT_COLOR;
		CREDITS_DIALOG_STYLE.textDisabledColor = DEFAULT_TEXT_DISABLED_COLOR;

		// White at 0.7 alpha when idle and fully opaque when pressed; its backgrounds match
		// DIALOG_STYLE.
		PDA_STYLE = new Style();
		PDA_STYLE.color = new UnityEngine.Color(1f, 1f, 1f, 0.7f);
		PDA_STYLE.pressedColor = new UnityEngine.Color(1f, 1f, 1f, 1f);
		PDA_STYLE.backgroundColor = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.4f);
		PDA_STYLE.backgroundPressedColor = new UnityEngine.Color(0.9f, 0.9f, 0.9f, 0.6f);

		PDA_STYLE.buttonBackgroundElementName = "option_button";
		PDA_STYLE.tickElementName = "tick";
		PDA_STYLE.crossElementName = "cross";
		PDA_STYLE.radioElementName = "radio_button";
		PDA_STYLE.radioSelectedElementName = "radio_button_selected";
		PDA_STYLE.arrowUpElementName = "arrow_up";
		PDA_STYLE.arrowRightElementName = "arrow_right";
		PDA_STYLE.arrowDownElementName = "arrow_down";
		PDA_STYLE.arrowLeftElementName = "arrow_left";
		PDA_STYLE.sliderBackgroundElementName = "slider_background";
		PDA_STYLE.sliderBarElementName = "slider_bar";
		PDA_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
		PDA_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
		PDA_STYLE.maximizeElementName = "maximize";
		PDA_STYLE.minimizeElementName = "minimize";
		PDA_STYLE.backElementName = "arrow_back";
		PDA_STYLE.homeElementName = "home";

		// The italic names repeat the normal and bold names, so this preset requests no separate
		// italic font.
		PDA_STYLE.fontNameNormal = "Droid_Sans_32";
		PDA_STYLE.fontNameBold = "Droid_Sans_32_bold";
		PDA_STYLE.fontNameItalic = "Droid_Sans_32";
		PDA_STYLE.fontNameBoldItalic = "Droid_Sans_32_bold";
		// Half the label scale that every other preset uses.
		PDA_STYLE.defaultLabelScale = 0.5f;
		PDA_STYLE.defaultBrowserFontBasename = "Droid_Sans_32";
		// 0.29 × 1.4 = 0.406, larger than the default scale.
		PDA_STYLE.defaultBrowserTextScale = DEFAULT_BROWSER_TEXT_SCALE * 1.4f;

		// Uses built-in white and grey instead of the DEFAULT_ text constants.
		PDA_STYLE.textColor = UnityEngine.Color.white;
		PDA_STYLE.textDisabledColor = UnityEngine.Color.grey;

		FIGHT_STYLE = new Style();
		FIGHT_STYLE.color = UnityEngine.Color.white;
		// The pressed text and pressed background share the RGBA value (1, 0.5, 0, 1).
		FIGHT_STYLE.pressedColor = new UnityEngine.Color(1f, 0.5f, 0f, 1f);
		FIGHT_STYLE.backgroundColor = new UnityEngine.Color(1f, 1f, 1f, 0.8f);
		FIGHT_STYLE.backgroundPressedColor = new UnityEngine.Color(1f, 0.5f, 0f, 1f);

		FIGHT_STYLE.buttonBackgroundElementName = "option_button";
		FIGHT_STYLE.tickElementName = "tick";
		FIGHT_STYLE.crossElementName = "cross";
		FIGHT_STYLE.radioElementName = "radio_button";
		FIGHT_STYLE.radioSelectedElementName = "radio_button_selected";
		FIGHT_STYLE.arrowUpElementName = "arrow_up";
		FIGHT_STYLE.arrowRightElementName = "arrow_right";
		FIGHT_STYLE.arrowDownElementName = "arrow_down";
		FIGHT_STYLE.arrowLeftElementName = "arrow_left";
		FIGHT_STYLE.sliderBackgroundElementName = "slider_background";
		FIGHT_STYLE.sliderBarElementName = "slider_bar";
		FIGHT_STYLE.sliderEndCapLeftElementName = "slider_end_cap_left";
		FIGHT_STYLE.sliderEndCapRightElementName = "slider_end_cap_right";
		FIGHT_STYLE.maximizeElementName = "maximize";
		FIGHT_STYLE.minimizeElementName = "minimize";
		FIGHT_STYLE.backElementName = "arrow_back";
		FIGHT_STYLE.homeElementName = "home";

		// Fonts and scales match STYLE, and only the colors above differ.
		FIGHT_STYLE.fontNameNormal = "Gentium_46_normal";
		FIGHT_STYLE.fontNameBold = "Gentium_46_bold";
		FIGHT_STYLE.fontNameItalic = "Gentium_46_italic";
		FIGHT_STYLE.fontNameBoldItalic = "Gentium_46_bolditalic";
		FIGHT_STYLE.defaultLabelScale = 1f;
		FIGHT_STYLE.defaultBrowserFontBasename = "Gentium_46";
		FIGHT_STYLE.defaultBrowserTextScale = DEFAULT_BROWSER_TEXT_SCALE;

		FIGHT_STYLE.textColor = DEFAULT_TEXT_COLOR;
		FIGHT_STYLE.textDisabledColor = DEFAULT_TEXT_DISABLED_COLOR;

		//Copy FIGHT style for these related modes
		SCAVENGE_STYLE = FIGHT_STYLE;
		// These assignments come after FIGHT_STYLE is fully configured, so both fields start with
		// all of its settings.
		HACK_STYLE = FIGHT_STYLE;
	}

	/// <summary>
	/// These stay at their zero defaults until Init has run.
	/// </summary>
	public static float GAME_WIDTH;
	public static float GAME_HEIGHT;
	/// <summary>
	/// Built so the origin sits at the centre of the screen.
	/// </summary>
	public static UnityEngine.Rect GAME_RECT;
	public static UnityEngine.Vector2 ADD_INVENTORY_ITEM_EFFECT_ENDPOINT;
	public static UnityEngine.Vector2 ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT;
	public static float ADD_INVENTORY_ITEM_EFFECT_END_SIZE;
	
	/// <summary>
	/// Always goes through InitAndroid, which delegates to InitWebplayer.
	/// </summary>
	public static void Init() {
		InitAndroid();
	}
	
	/// <summary>
	/// Reads Futile.screen, so Futile must have set up its screen before this call.
	/// </summary>
	protected static void InitWebplayer() {
		GAME_WIDTH = Futile.screen.width;
		GAME_HEIGHT = Futile.screen.height;
		// For a 960x640 screen this gives x = -480, y = -320, width 960 and height 640.
		GAME_RECT = new UnityEngine.Rect(-GAME_WIDTH/2, -GAME_HEIGHT/2, GAME_WIDTH, GAME_HEIGHT);

		// One twelfth of the shorter side: the width in portrait and the height in landscape.
		// IsLandscape reads the sizes assigned just above, so those assignments must come first.
		// For 960x640 the result is 640 / 12 ≈ 53.33.
		float bagDistance = GAME_WIDTH / 12f;
		if (IsLandscape())
			bagDistance = GAME_HEIGHT / 12f;

		// Inset by bagDistance from the bottom-right corner; for 960x640 this is about (426.67,
		// -266.67).
		ADD_INVENTORY_ITEM_EFFECT_ENDPOINT = new UnityEngine.Vector2(GAME_WIDTH/2 - bagDistance, -GAME_HEIGHT/2 + bagDistance);
		// The same distance beyond the bottom-right corner, placing it off screen; for 960x640
		// this is about (533.33, -373.33).
		ADD_INVENTORY_ITEM_EFFECT_BACKPACK_STARTPOINT = new UnityEngine.Vector2(GAME_WIDTH/2 + bagDistance, -GAME_HEIGHT/2 - bagDistance);
		// The effect size is a fixed 64 and does not depend on screen size.
		ADD_INVENTORY_ITEM_EFFECT_END_SIZE = 64f;
	}
	
	/// <summary>
	/// Like each platform variant below, this one only calls InitWebplayer, so every platform gets
	/// the same layout math.
	/// </summary>
	protected static void InitStandaloneWin() {
		InitWebplayer();
	}

	protected static void InitStandaloneOSX() {
		InitWebplayer();
	}

	protected static void InitIPhone() {
		InitWebplayer();
	}
	
	protected static void InitAndroid() {
		InitWebplayer();
	}

	protected static void InitWindowsPhone8() {
		InitWebplayer();
	}
	
	/// <summary>
	/// A square screen counts as landscape. Before Init both sizes are zero, so this returns true.
	/// </summary>
	public static bool IsLandscape() {
		return GAME_WIDTH >= GAME_HEIGHT;
	}
}

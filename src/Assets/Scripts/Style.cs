/*
 * Holds the colours, atlas element names, font names and scales that pagelets and the browser read
 * when they build their sprites and labels. DEFAULT is filled once by the static constructor and
 * shared by every object built with a no-argument constructor, so changing one of its properties
 * affects all later users of it. GetCopy gives an independent instance that can be changed without
 * touching the original. Each property is a plain get/set over a protected field, with no
 * validation.
 */
using UnityEngine;

//Supply this guy to a SinglePageBrowser instance and all pagelet cameos will conform to this choice of style.
public class Style {
	//Default's public members are individually assigned (no chance of an exception occurring anyway)!
	public static Style DEFAULT;
	
	/// <summary>
	/// Runs once, before Style is first used, so DEFAULT is complete before any pagelet's
	/// constructor reads it. All colours here have alpha 1, so they are fully opaque.
	/// </summary>
	static Style() {
		DEFAULT = new Style();

		DEFAULT.color = new Color(1, 1, 1, 1);
		DEFAULT.pressedColor = new Color(0, 0, 1, 1);
		
		DEFAULT.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 1);
		DEFAULT.backgroundPressedColor = new Color(1, 1, 1, 1);
		
		DEFAULT.buttonBackgroundElementName = "option_button";
		
		DEFAULT.tickElementName = "tick";
		DEFAULT.crossElementName = "cross";
		DEFAULT.radioElementName = "radio_button";
		DEFAULT.radioSelectedElementName = "radio_button_selected";
		DEFAULT.arrowUpElementName = "arrow_up";
		DEFAULT.arrowRightElementName = "arrow_right";
		DEFAULT.arrowDownElementName = "arrow_down";
		DEFAULT.arrowLeftElementName = "arrow_left";
		
		DEFAULT.sliderBackgroundElementName = "slider_background";
		DEFAULT.sliderBarElementName = "slider_bar";
		DEFAULT.sliderEndCapLeftElementName = "slider_end_cap_left";
		DEFAULT.sliderEndCapRightElementName = "slider_end_cap_right";
		
		DEFAULT.maximizeElementName = "maximize";
		DEFAULT.minimizeElementName = "minimize";
		DEFAULT.backElementName = "arrow_back";
		DEFAULT.homeElementName = "home";
		
		DEFAULT.fontNameNormal = "Arial_46_normal";
		DEFAULT.fontNameBold = "Arial_46_bold";
		DEFAULT.fontNameItalic = "Arial_46_italic";
		DEFAULT.fontNameBoldItalic = "Arial_46_bolditalic";
		
		DEFAULT.defaultLabelScale = 1.0f;
		
		DEFAULT.defaultBrowserFontBasename = "Arial_46";
		DEFAULT.defaultBrowserTextScale = 1.0f;
		
		DEFAULT.textColor = new Color(0, 0, 0, 1);
		DEFAULT.textDisabledColor = new Color(0.5f, 0.5f, 0.5f, 1);
	}

	/// <summary>
	/// Any property added to the class must also be added here, or copies get the field's default:
	/// null for names, zero for scales and transparent black for colours. A null argument throws
	/// NullReferenceException. Strings are shared, which is harmless since they are immutable.
	/// </summary>
	public static Style GetCopy(Style styleToCopy) {
		return new Style() {
			color = new Color(styleToCopy.color.r, styleToCopy.color.g, styleToCopy.color.b, styleToCopy.color.a),
			pressedColor = new Color(styleToCopy.pressedColor.r, styleToCopy.pressedColor.g, styleToCopy.pressedColor.b, styleToCopy.pressedColor.a),
			
			backgroundColor = new Color(styleToCopy.backgroundColor.r, styleToCopy.backgroundColor.g, styleToCopy.backgroundColor.b, styleToCopy.backgroundColor.a),
			backgroundPressedColor = new Color(styleToCopy.backgroundPressedColor.r, styleToCopy.backgroundPressedColor.g, styleToCopy.backgroundPressedColor.b, styleToCopy.backgroundPressedColor.a),
			
			buttonBackgroundElementName = styleToCopy.buttonBackgroundElementName,
			
			tickElementName = styleToCopy.tickElementName,
			crossElementName = styleToCopy.crossElementName,
			radioElementName = styleToCopy.radioElementName,
			radioSelectedElementName = styleToCopy.radioSelectedElementName,
			
			arrowUpElementName = styleToCopy.arrowUpElementName,
			arrowRightElementName = styleToCopy.arrowRightElementName,
			arrowDownElementName = styleToCopy.arrowDownElementName,
			arrowLeftElementName = styleToCopy.arrowLeftElementName,
			
			sliderBackgroundElementName = styleToCopy.sliderBackgroundElementName,
			sliderBarElementName = styleToCopy.sliderBarElementName,
			sliderEndCapLeftElementName = styleToCopy.sliderEndCapLeftElementName,
			sliderEndCapRightElementName = styleToCopy.sliderEndCapRightElementName,
			
			maximizeElementName = styleToCopy.maximizeElementName,
			minimizeElementName = styleToCopy.minimizeElementName,
			backElementName = styleToCopy.backElementName,
			homeElementName = styleToCopy.homeElementName,
			
			fontNameNormal = styleToCopy.fontNameNormal,
			fontNameBold = styleToCopy.fontNameBold,
			fontNameItalic = styleToCopy.fontNameItalic,
			fontNameBoldItalic = styleToCopy.fontNameBoldItalic,
			
			defaultLabelScale = styleToCopy.defaultLabelScale,
			
			defaultBrowserFontBasename = styleToCopy.defaultBrowserFontBasename,
			defaultBrowserTextScale = styleToCopy.defaultBrowserTextScale,
			
			textColor = new Color(styleToCopy.textColor.r, styleToCopy.textColor.g, styleToCopy.textColor.b, styleToCopy.textColor.a),
			textDisabledColor = new Color(styleToCopy.textDisabledColor.r, styleToCopy.textDisabledColor.g, styleToCopy.textDisabledColor.b, styleToCopy.textDisabledColor.a),
		};
	}
	
	protected Color _color;
	protected Color _pressedColor;
	
	protected Color _backgroundColor;
	protected Color _backgroundPressedColor;
	
	protected string _buttonBackgroundElementName;
	
	protected string _tickElementName;
	protected string _crossElementName;
	protected string _radioElementName;
	protected string _radioSelectedElementName;
	protected string _arrowUpElementName;
	protected string _arrowRightElementName;
	protected string _arrowDownElementName;
	protected string _arrowLeftElementName;
	
	protected string _sliderBackgroundElementName;
	protected string _sliderBarElementName;
	protected string _sliderEndCapLeftElementName;
	protected string _sliderEndCapRightElementName;
	
	protected string _maximizeElementName;
	protected string _minimizeElementName;
	protected string _backElementName;
	protected string _homeElementName;
	
	protected string _fontNameNormal;
	protected string _fontNameBold;
	protected string _fontNameItalic;
	protected string _fontNameBoldItalic;
	
	protected float _defaultLabelScale;
	
	protected string _defaultBrowserFontBasename;
	protected float _defaultBrowserTextScale;
	
	protected Color _textColor;
	protected Color _textDisabledColor;
	
	/// <summary>
	/// Tint for the tick/cross sprite in CheckboxPagelet and the radio markers in
	/// RadioButtonGroupPagelet.
	/// </summary>
	public Color color {
		get {
			return _color;
		}
		set {
			_color = value;
		}
	}
	
	public Color pressedColor {
		get {
			return _pressedColor;
		}
		set {
			_pressedColor = value;
		}
	}
	
	/// <summary>
	/// These two are handed to ChangeColorButton as its normal and pressed background colours by
	/// both option pagelets.
	/// </summary>
	public Color backgroundColor {
		get {
			return _backgroundColor;
		}
		set {
			_backgroundColor = value;
		}
	}
	
	public Color backgroundPressedColor {
		get {
			return _backgroundPressedColor;
		}
		set {
			_backgroundPressedColor = value;
		}
	}

	/// <summary>
	/// Both option pagelets build their buttons from this element, and its source size sets their
	/// natural width and height, so a different image changes their layout.
	/// </summary>
	public string buttonBackgroundElementName {
		get {
			return _buttonBackgroundElementName;
		}
		set {
			_buttonBackgroundElementName = value;
		}
	}

	/// <summary>
	/// CheckboxPagelet swaps its marker between this element and the cross element when ticked and
	/// unticked.
	/// </summary>
	public string tickElementName {
		get {
			return _tickElementName;
		}
		set {
			_tickElementName = value;
		}
	}

	public string crossElementName {
		get {
			return _crossElementName;
		}
		set {
			_crossElementName = value;
		}
	}

	/// <summary>
	/// RadioButtonGroupPagelet shows this element on unselected rows and the selected variant on
	/// the row at the selected index.
	/// </summary>
	public string radioElementName {
		get {
			return _radioElementName;
		}
		set {
			_radioElementName = value;
		}
	}

	public string radioSelectedElementName {
		get {
			return _radioSelectedElementName;
		}
		set {
			_radioSelectedElementName = value;
		}
	}

	public string arrowUpElementName {
		get {
			return _arrowUpElementName;
		}
		set {
			_arrowUpElementName = value;
		}
	}

	public string arrowRightElementName {
		get {
			return _arrowRightElementName;
		}
		set {
			_arrowRightElementName = value;
		}
	}

	public string arrowDownElementName {
		get {
			return _arrowDownElementName;
		}
		set {
			_arrowDownElementName = value;
		}
	}

	public string arrowLeftElementName {
		get {
			return _arrowLeftElementName;
		}
		set {
			_arrowLeftElementName = value;
		}
	}

	public string sliderBackgroundElementName {
		get {
			return _sliderBackgroundElementName;
		}
		set {
			_sliderBackgroundElementName = value;
		}
	}

	public string sliderBarElementName {
		get {
			return _sliderBarElementName;
		}
		set {
			_sliderBarElementName = value;
		}
	}

	public string sliderEndCapLeftElementName {
		get {
			return _sliderEndCapLeftElementName;
		}
		set {
			_sliderEndCapLeftElementName = value;
		}
	}

	public string sliderEndCapRightElementName {
		get {
			return _sliderEndCapRightElementName;
		}
		set {
			_sliderEndCapRightElementName = value;
		}
	}

	public string maximizeElementName {
		get {
			return _maximizeElementName;
		}
		set {
			_maximizeElementName = value;
		}
	}

	public string minimizeElementName {
		get {
			return _minimizeElementName;
		}
		set {
			_minimizeElementName = value;
		}
	}

	public string backElementName {
		get {
			return _backElementName;
		}
		set {
			_backElementName = value;
		}
	}

	public string homeElementName {
		get {
			return _homeElementName;
		}
		set {
			_homeElementName = value;
		}
	}

	/// <summary>
	/// Used for radio button labels, while CheckboxPagelet draws its label with the bold italic
	/// font.
	/// </summary>
	public string fontNameNormal {
		get {
			return _fontNameNormal;
		}
		set {
			_fontNameNormal = value;
		}
	}

	public string fontNameBold {
		get {
			return _fontNameBold;
		}
		set {
			_fontNameBold = value;
		}
	}

	public string fontNameItalic {
		get {
			return _fontNameItalic;
		}
		set {
			_fontNameItalic = value;
		}
	}

	public string fontNameBoldItalic {
		get {
			return _fontNameBoldItalic;
		}
		set {
			_fontNameBoldItalic = value;
		}
	}

	/// <summary>
	/// Applied as the scale of pagelet labels; at 1.0 they are drawn at the font's own size.
	/// </summary>
	public float defaultLabelScale {
		get {
			return _defaultLabelScale;
		}
		set {
			_defaultLabelScale = value;
		}
	}

	public string defaultBrowserFontBasename {
		get {
			return _defaultBrowserFontBasename;
		}
		set {
			_defaultBrowserFontBasename = value;
		}
	}

	public float defaultBrowserTextScale {
		get {
			return _defaultBrowserTextScale;
		}
		set {
			_defaultBrowserTextScale = value;
		}
	}

	/// <summary>
	/// Colour of the option labels, and of browser paragraph text whose word has no colour of its
	/// own.
	/// </summary>
	public Color textColor {
		get {
			return _textColor;
		}
		set {
			_textColor = value;
		}
	}

	/// <summary>
	/// Only set in this class and copied by GetCopy; the defaults make it the same grey as the
	/// background colour.
	/// </summary>
	public Color textDisabledColor {
		get {
			return _textDisabledColor;
		}
		set {
			_textDisabledColor = value;
		}
	}
}

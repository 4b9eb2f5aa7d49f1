/*
 * Button that tints its sprite with a normal colour at rest and with the pressed colour while
 * held. The normal colour defaults to white.
 */
using UnityEngine;

public class DarkenButton : Button
{
	public static Color DEFAULT_NORMAL_COLOR = Color.white;
	
	protected Color _normalColor;
	protected Color _pressedColor;
	
	public DarkenButton( string elementName, Color normalColor, Color pressedColor) : base()
	{
        _normalColor = normalColor;
        _pressedColor = pressedColor;
		
		_backgroundSprite = new FSprite(elementName);
		_backgroundSprite.anchorX = _anchorX;
		_backgroundSprite.anchorY = _anchorY;
		_backgroundSprite.color = _normalColor;
		AddChild(_backgroundSprite);
	}
	
	/// <summary>
	/// Shorthand that uses DEFAULT_NORMAL_COLOR, a writable static, so changing that field alters
	/// buttons built afterwards.
	/// </summary>
	public DarkenButton( string elementName, Color pressedColor) : this( elementName, DEFAULT_NORMAL_COLOR, pressedColor)
	{}

	
    public override void UpdateDisplayPressed()
    {
    	_backgroundSprite.color = _pressedColor;
    }

    public override void UpdateDisplayNormal()
    {
    	_backgroundSprite.color = _normalColor;
    }
}

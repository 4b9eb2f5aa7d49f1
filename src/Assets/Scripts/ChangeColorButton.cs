/*
 * Button that tints its sprite with the normal colour at rest and the pressed colour while held.
 * The base Button triggers these swaps from touch events through UpdateDisplayPressed and
 * UpdateDisplayNormal.
 */
using UnityEngine;

public class ChangeColorButton : Button
{
	protected Color _normalColor;
	protected Color _pressedColor;
	
	protected bool _isEnabled;
	
	public ChangeColorButton( string elementName, Color normalColor, Color pressedColor) : base ()
	{
        _normalColor = normalColor;
        _pressedColor = pressedColor;
        
		_backgroundSprite = new FSprite(elementName);
		_backgroundSprite.anchorX = _anchorX;
		_backgroundSprite.anchorY = _anchorY;
		_backgroundSprite.color = normalColor;
		AddChild(_backgroundSprite);
	}
	
    public override void UpdateDisplayPressed()
    {
    	_backgroundSprite.color = _pressedColor;
    }

    public override void UpdateDisplayNormal()
    {
    	_backgroundSprite.color = _normalColor;
    }
}

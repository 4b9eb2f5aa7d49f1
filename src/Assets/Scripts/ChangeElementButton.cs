/*
 * Button that shows its pressed state by swapping the sprite's atlas element instead of its
 * colour. Both elements are looked up once; the up element shows at rest and the down element
 * while pressed.
 */
using UnityEngine;

public class ChangeElementButton : Button
{
	protected FAtlasElement _upElement;
	protected FAtlasElement _downElement;
	
	public ChangeElementButton( string upElementName, string downElementName) : base()
	{
		_upElement = Futile.atlasManager.GetElementWithName(upElementName);
		_downElement = Futile.atlasManager.GetElementWithName(downElementName);
		_backgroundSprite = new FSprite(_upElement.name);
		_backgroundSprite.anchorX = _anchorX;
		_backgroundSprite.anchorY = _anchorY;
		AddChild( _backgroundSprite );
	}
	
	/// <summary>
	/// With a single name both elements are the same, so a press shows no visible change, though
	/// the press and release events still fire.
	/// </summary>
	public ChangeElementButton( string upElementName) : this ( upElementName, upElementName)
	{
	}
	
	public void SetElements( string upElementName, string downElementName)
	{
		_upElement = Futile.atlasManager.GetElementWithName(upElementName);
		_downElement = Futile.atlasManager.GetElementWithName(downElementName);
		// Resets the display to the new up element whatever the current press state is.
		_backgroundSprite.element = _upElement;
	}
	
    public override void UpdateDisplayPressed()
    {
    	_backgroundSprite.element = _downElement;
    }

    public override void UpdateDisplayNormal()
    {
    	_backgroundSprite.element = _upElement;
    }
}

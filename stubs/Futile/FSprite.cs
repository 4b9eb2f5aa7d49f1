// Futile replacement (small working stand-in for the Futile 2D framework): an image from the atlas,
// sized by its element and placed by its anchor. Nothing is drawn.
using UnityEngine;

public class FSprite : FFacetElementNode
{
	protected float _anchorX = 0.5f;
	protected float _anchorY = 0.5f;

	public FSprite(string elementName) : this(Futile.atlasManager.GetElementWithName(elementName))
	{
	}

	public FSprite(FAtlasElement element) : base()
	{
		_element = element;
	}

	public float anchorX { get { return _anchorX; } set { _anchorX = value; } }
	public float anchorY { get { return _anchorY; } set { _anchorY = value; } }

	/// <summary>
	/// Read-only, unlike Futile, where setting width changes the scale.
	/// </summary>
	public float width { get { return _scaleX * _element.sourceSize.x; } }
	public float height { get { return _scaleY * _element.sourceSize.y; } }

	// The element's rectangle in the sprite's own space.
	public Rect textureRect {
		get {
			float w = _element.sourceSize.x;
			float h = _element.sourceSize.y;
			return new Rect(-_anchorX * w, -_anchorY * h, w, h);
		}
	}
}

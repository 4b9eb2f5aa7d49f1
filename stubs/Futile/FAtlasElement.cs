// Futile replacement (small working stand-in for the Futile 2D framework): a named image in an atlas,
// known by its size only (the art is a blank placeholder).
using UnityEngine;

public class FAtlasElement
{
	public string name;
	public Vector2 sourceSize;

	public FAtlasElement(string name, float width, float height)
	{
		this.name = name;
		sourceSize = new Vector2(width, height);
	}
}

// Futile replacement (small working stand-in for the Futile 2D framework): a node with a colour and a
// shader, and one with an atlas element. Nothing is drawn.
using UnityEngine;

public class FFacetNode : FNode
{
	protected FShader _shader = FShader.defaultShader;
	protected Color _color = Color.white;

	public FShader shader { get { return _shader; } set { _shader = value; } }

	public virtual Color color { get { return _color; } set { _color = value; } }
}

public class FFacetElementNode : FFacetNode
{
	protected FAtlasElement _element;

	public virtual FAtlasElement element { get { return _element; } set { _element = value; } }

	public void SetElementByName(string elementName)
	{
		element = Futile.atlasManager.GetElementWithName(elementName);
	}
}

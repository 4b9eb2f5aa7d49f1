// Futile replacement (small working stand-in for the Futile 2D framework): a line or lines of text in a
// loaded font. Glyphs are not drawn; the text is measured with a fixed advance per character taken from
// the font's size (the number in its name): half the size across, the size for each line.
// UpdateText, GetPointWidth and GetPointHeight are members that this project's Futile had.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class FLabel : FFacetNode
{
	protected string _text;
	protected float _anchorX = 0.5f;
	protected float _anchorY = 0.5f;
	protected float _fontSize;

	public FLabel(string fontName, string text) : base()
	{
		if (!Futile.atlasManager.DoesContainFontWithName(fontName)) {
			throw new FutileException("Couldn't find font named '" + fontName + "'");
		}
		Match size = Regex.Match(fontName, "[0-9]+");
		// A name without digits is measured at size 32; Futile takes sizes from the font's
		// configuration file.
		_fontSize = size.Success ? float.Parse(size.Value) : 32f;
		_text = text ?? "";
	}

	public string text { get { return _text; } set { _text = value ?? ""; } }

	public float anchorX { get { return _anchorX; } set { _anchorX = value; } }
	public float anchorY { get { return _anchorY; } set { _anchorY = value; } }

	public void UpdateText(string newText)
	{
		text = newText;
	}

	// The text's rectangle in the label's own space.
	public Rect textRect {
		get {
			string[] lines = _text.Split('\n');
			int longest = 0;
			foreach (string line in lines) {
				longest = Math.Max(longest, line.TrimEnd('\r').Length);
			}
			float w = longest * _fontSize * 0.5f;
			float h = lines.Length * _fontSize;
			return new Rect(-_anchorX * w, -_anchorY * h, w, h);
		}
	}

	public float GetPointWidth()
	{
		return textRect.width * Math.Abs(_scaleX);
	}

	public float GetPointHeight()
	{
		return textRect.height * Math.Abs(_scaleY);
	}

	public Vector2 GetGlobalCentre()
	{
		Rect rect = textRect;
		return LocalToGlobal(new Vector2(rect.x + rect.width / 2f, rect.y + rect.height / 2f));
	}
}

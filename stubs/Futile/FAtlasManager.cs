// Futile replacement (small working stand-in for the Futile 2D framework). An atlas is a text asset
// under Resources/ with one element a line: "name width height" (the art itself is missing, a blank
// placeholder). Asking for an element or font that was not loaded is an error, as in Futile.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class FAtlasManager
{
	protected Dictionary<string, FAtlasElement> _elementsByName = new Dictionary<string, FAtlasElement>();
	protected HashSet<string> _fontNames = new HashSet<string>();

	public void LoadAtlas(string atlasPath)
	{
		TextAsset asset = (TextAsset) Resources.Load(atlasPath);
		if (asset == null) {
			throw new FutileException("Couldn't load the atlas: " + atlasPath);
		}
		foreach (string line in asset.text.Split('\n')) {
			string[] parts = line.Trim().Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 3 && !parts[0].StartsWith("#")) {
				_elementsByName[parts[0]] = new FAtlasElement(parts[0],
					float.Parse(parts[1], CultureInfo.InvariantCulture),
					float.Parse(parts[2], CultureInfo.InvariantCulture));
			}
		}
	}

	public FAtlasElement GetElementWithName(string elementName)
	{
		FAtlasElement element;
		if (elementName == null || !_elementsByName.TryGetValue(elementName, out element)) {
			throw new FutileException("Couldn't find element named '" + elementName + "'");
		}
		return element;
	}

	// The font's glyphs are not drawn: a label measures its text from the size in the font's name.
	public void LoadFont(string name)
	{
		_fontNames.Add(name);
	}

	public bool DoesContainFontWithName(string name)
	{
		return _fontNames.Contains(name);
	}
}

public class FutileException : Exception
{
	public FutileException(string message) : base(message)
	{
	}
}

// Stand-in for UnityEngine.TextAsset (Unity is not rebuilt here): a text file's contents.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly string _text;

		public TextAsset(string text)
		{
			_text = text;
		}

		public string text { get { return _text; } }
	}
}

// Stand-in for UnityEngine.Resources (Unity is not rebuilt here). Text assets are read from the
// Resources/ folder beside the program (path without extension, as in Unity, with .txt on disk).
// An audio clip path answers a blank AudioClip named after it: the sounds are missing art.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			return Load(path, typeof(TextAsset));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T) Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(AudioClip)) {
				AudioClip clip = new AudioClip();
				clip.name = path;
				return clip;
			}
			string file = Path.Combine(folder, path + ".txt");
			if (!File.Exists(file)) {
				return null;
			}
			TextAsset asset = new TextAsset(File.ReadAllText(file));
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}
}

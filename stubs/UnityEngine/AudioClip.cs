// Stand-in for UnityEngine.AudioClip (Unity is not rebuilt here). The game's sounds are missing art:
// a clip is blank and known only by the resource path it was loaded from.
namespace UnityEngine
{
	/// <summary>
	/// Empty, unlike Unity's AudioClip, which has length, samples, channels and frequency.
	/// </summary>
	public class AudioClip : Object
	{
	}
}

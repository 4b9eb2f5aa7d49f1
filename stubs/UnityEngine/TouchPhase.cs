// Stand-in for UnityEngine.TouchPhase (Unity is not rebuilt here).
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}
}

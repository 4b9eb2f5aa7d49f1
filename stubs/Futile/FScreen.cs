// Futile replacement (small working stand-in for the Futile 2D framework): the screen's size in points
// (one point a pixel), following UnityEngine.Screen; a change is signalled on the next update.
using UnityEngine;

public delegate void ScreenResizeDelegate(bool wasResizedDueToOrientationChange);

public class FScreen
{
	public float width;
	public float height;
	public float halfWidth;
	public float halfHeight;

	public event ScreenResizeDelegate SignalResize;

	public FScreen()
	{
		ReadSize();
	}

	protected void ReadSize()
	{
		width = Screen.width;
		height = Screen.height;
		halfWidth = width / 2f;
		halfHeight = height / 2f;
	}

	public void Update()
	{
		if (width != Screen.width || height != Screen.height) {
			bool wasLandscape = width >= height;
			ReadSize();
			if (SignalResize != null) {
				SignalResize(wasLandscape != (width >= height));
			}
		}
	}
}

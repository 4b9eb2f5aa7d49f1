// Futile replacement (small working stand-in for the Futile 2D framework): the component that holds the
// stage, the screen, the touch manager and the atlas manager, and signals every frame's update.
// It sits on the scene's game object beside the game's own behaviour, as in a Unity scene.
using UnityEngine;

public delegate void FutileUpdateDelegate();

public class Futile : MonoBehaviour
{
	public static Futile instance;
	public static FScreen screen;
	public static FStage stage;
	public static FTouchManager touchManager;
	public static FAtlasManager atlasManager;

	public event FutileUpdateDelegate SignalUpdate;

	protected FutileParams _futileParams;

	void Awake()
	{
		instance = this;
	}

	public void Init(FutileParams futileParams)
	{
		_futileParams = futileParams;
		screen = new FScreen();
		stage = new FStage();
		touchManager = new FTouchManager();
		atlasManager = new FAtlasManager();
	}

	void Update()
	{
		if (_futileParams == null) {
			return;
		}
		screen.Update();
		if (SignalUpdate != null) {
			SignalUpdate();
		}
	}
}

public class FutileParams
{
	public bool supportsLandscapeLeft;
	public bool supportsLandscapeRight;
	public bool supportsPortrait;
	public bool supportsPortraitUpsideDown;

	public FutileParams(bool supportsLandscapeLeft, bool supportsLandscapeRight, bool supportsPortrait, bool supportsPortraitUpsideDown)
	{
		this.supportsLandscapeLeft = supportsLandscapeLeft;
		this.supportsLandscapeRight = supportsLandscapeRight;
		this.supportsPortrait = supportsPortrait;
		this.supportsPortraitUpsideDown = supportsPortraitUpsideDown;
	}
}

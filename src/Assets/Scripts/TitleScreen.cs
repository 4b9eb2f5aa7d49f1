using UnityEngine;

/**
 * This screen shows the opening book animation.
 */
public class TitleScreen : BaseScreen
{
	private Button eventCatcherButton;
	
	private int savedPageTurnAnimation;
	private bool savedPageTurnSoundEffect;
	
	public TitleScreen () : base ()
	{
		// The book starts small and tilted, and the tween in Start grows it to full size.
		CreateAndAddChildren ();
		ScaleAndPositionBook ();
	}
	
	public override void Start ()
	{
		base.Start ();
		
		// The layout is sized before the cover page is set.
		EighthContinentBehaviour.INSTANCE.HandleResize ();
		ResizeBrowser ();
		
		SetPage ("cover");
		StartAnimation ();
	}
		
	protected void CreateAndAddChildren ()
	{
		// just always show the double page version for this screen
		EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible = false;
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible = true;
		AddChild (EighthContinentBehaviour.INSTANCE.doublePageBrowser);
		
		eventCatcherButton = new ChangeColorButton("dialog_layer_background", Color.white, Color.white);
		eventCatcherButton.scale = 4.0f; // need this to cover any dialog box corners after zooming in
		eventCatcherButton.alpha = 0.0f;
		// Added after the browser, so this invisible button sits above it.
		AddChild (eventCatcherButton);
	}

	/// <summary>
	/// Left empty; layout is done in UpdateLayout.
	/// </summary>
	public override void HandleResize (bool wasOrientationChange)
	{
	}

	/**
	 * For when FITS don't deliver the goods making it simpler to arrange everything yourself.
	 */
	public override void UpdateLayout ()
	{
		ResizeBrowser ();
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.UpdateLayout();
	}
		
	protected void ResizeBrowser ()
	{
		if (UIConstants.IsLandscape())
		{
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetSize(UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT,
				0.05f, 0.075f, 0.05f, 0.1f);
		}
		else
		{
			// In portrait the browser is twice the game width. StartAnimation shifts it left by
			// half the game width.
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetSize(2 * UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT,
				0.05f, 0.075f, 0.05f, 0.1f);
		}
	}
	
	protected void ScaleAndPositionBook ()
	{
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.scale = 0.1f;
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.rotation = -15.0f;
	}
	
	protected void StartAnimation ()
	{
		// book animation
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("scale", 1.0f);
		tweenConfig.floatProp("rotation", 0.0f);
		// in portrait mode, need to shift it left so the left is centered
		if (!UIConstants.IsLandscape())
		{
			tweenConfig.floatProp("x", -UIConstants.GAME_WIDTH/2.0f);
		}
		tweenConfig.onComplete(AnimationFinished);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		Go.to(EighthContinentBehaviour.INSTANCE.doublePageBrowser, 1.5f, tweenConfig);
		
		// now for the page turn
		GoTweenConfig pageTurnConfig = new GoTweenConfig();
		pageTurnConfig.floatProp("alpha", 1.0f);
		pageTurnConfig.onComplete(PageTurnDelayFinished);
		// This only serves as a 0.5 second delay. Its completion starts the page turn partway
		// through the 1.5 second zoom.
		Go.to(EighthContinentBehaviour.INSTANCE.doublePageBrowser, 0.5f, pageTurnConfig);
	}
	
	protected void PageTurnDelayFinished (AbstractGoTween tween)
	{
		// save current settings and turn them off if not already off
		savedPageTurnAnimation = Preferences.GetPageTurnAnimation();
		savedPageTurnSoundEffect = Preferences.IsPageTurnSoundEffectEnabled();
		// This delay must end before the 1.5 second zoom. Otherwise AnimationFinished restores
		// values that have not been saved yet, and these settings stay changed.
		Preferences.SetPageTurnAnimation(1);
		Preferences.SetPageTurnSoundEffectEnabled(false);
		
		if (UIConstants.IsLandscape())
		{
			TurnToPage("title_landscape");
		}
		else
		{
			TurnToPage("title_portrait_for_animation");
		}
	}
	
	protected void AnimationFinished (AbstractGoTween tween)
	{
		Preferences.SetPageTurnAnimation(savedPageTurnAnimation);
		Preferences.SetPageTurnSoundEffectEnabled(savedPageTurnSoundEffect);

		// now that the animation is done, get the book outta floatland
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.scale = 1.0f;
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.rotation = 0.0f;
		
		EighthContinentBehaviour.INSTANCE.ShowScreen(ScreenId.GAME);
	}

	public override void GoToPage (string pageId)
	{
		// page changing
		if (Preferences.GetPageTurnAnimation() == 2)
		{
			SetPage (pageId);
		}
		else
		{
			TurnToPage (pageId);
		}
	}

	public override void SetPage (string pageId)
	{
		// A null id or an unknown page is ignored.
		if (pageId != null)
		{
			EighthContinentPage page = (EighthContinentPage) EighthContinentBehaviour.INSTANCE.story.GetPage(pageId);
			if (page != null)
			{
				EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetPage(page);
			}
		}
	}
	
	public override void TurnToPage (string pageId)
	{
		if (pageId != null)
		{
			EighthContinentPage page = (EighthContinentPage) EighthContinentBehaviour.INSTANCE.story.GetPage(pageId);
			if (page != null)
			{
				EighthContinentBehaviour.INSTANCE.doublePageBrowser.TurnToPage (page);
			}
		}
	}
}

using System;
using UnityEngine;

/**
 * This screen contains the game per se.
 */
public class GameScreen : BaseScreen, PageletListener
{
	/// <summary>
	/// These are used when the current page names no death page of its own.
	/// </summary>
	public const string DEFAULT_DEATH_PAGE_ID = "501";
	public const string DEFAULT_DESPAIR_PAGE_ID = "502";
	public const string TITLE_PAGE_ID = "title";

	protected FContainer browserLayer;
	protected FContainer pdaAndButtonLayer;
	
	protected Button optionsButton;
	protected Button settingsButton;
	
	protected string currentPageId;
	
	// test stuff
	protected string testCurrentPageIdShown;
	protected FLabel testCurrentPageIdLabel;

	protected GoTween _pdaTween;
	
	public GameScreen () : base ()
	{
		CreateAndAddChildren();		
	}
	
	public override void Start ()
	{
		base.Start();
		
		// Sizing comes before SetPage because SetPage sends the page to whichever browser is
		// visible at that moment.
		EighthContinentBehaviour.INSTANCE.HandleResize();
		ResizeBrowser ();
		
		if (UIConstants.IsLandscape())
		{
			SetPage("title_landscape");
		}
		else
		{
			SetPage("title_portrait");
		}

		// The layer starts transparent and fades to full alpha over 0.5 s after a 0.5 s delay, so
		// the buttons are fully shown 1 s after Start.
		pdaAndButtonLayer.alpha = 0.0f;
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.setDelay(0.5f);
		tweenConfig.floatProp("alpha", 1.0f);
		Go.to(pdaAndButtonLayer, 0.5f, tweenConfig);
	}

	/// <summary>
	/// Order matters. Any tween is stopped and the layer reset first, then maximized pagelets are
	/// minimized without animation, so UpdateLayout lays out a settled screen.
	/// </summary>
	public override void HandleResize (bool wasOrientationChange)
	{
		base.HandleResize(wasOrientationChange);

		ResetPdaAndButtonLayerPosition ();

		EighthContinentBehaviour.INSTANCE.doublePageBrowser.ImmediatelyMinimizeAnyMaximizedPagelet ();
		EighthContinentBehaviour.INSTANCE.singlePageBrowser.ImmediatelyMinimizeAnyMaximizedPagelet ();

		UpdateLayout();
	}

	public override void HandleUpdate ()
	{
		// if there is a dialog open, don't process updates
		if (EighthContinentBehaviour.INSTANCE.IsDialogOpen ())
		{
			return;
		}
		
		// otherwise, process updates
		base.HandleUpdate ();
	}

	/**
	 * For when FITS don't deliver the goods making it simpler to arrange everything yourself.
	 */
	public override void UpdateLayout ()
	{
		ResizeBrowser ();
		// Title pages have a separate id per orientation, so a resize reloads the title for the
		// new orientation. Other pages are redisplayed from the bookmark with redisplayOnly, so no
		// sounds, actions or saves repeat.
		if ("title_landscape".Equals(currentPageId) || "title_portrait".Equals(currentPageId))
		{
			if (UIConstants.IsLandscape())
			{
				SetPage("title_landscape");
			}
			else
			{
				SetPage("title_portrait");
			}
		}
		else
		{
			RedisplayPage(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId());
		}
	}
		
	/// <summary>
	/// Exactly one browser is left visible. GoToPage, SetPage and RedisplayPage choose their target
	/// by this visibility.
	/// </summary>
	protected void ResizeBrowser ()
	{
		// show the appropriate view
		if (UIConstants.IsLandscape())
		{
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetSize(UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT,
				0.05f, 0.075f, 0.05f, 0.1f);
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible = true;
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.x = 0.0f;
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.y = 0.0f;
			EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible = false;
		}
		else
		{
			EighthContinentBehaviour.INSTANCE.singlePageBrowser.SetSize(UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT,
				0.05f, 0.075f, 0.05f, 0.1f);
			EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible = true;
			EighthContinentBehaviour.INSTANCE.singlePageBrowser.x = 0.0f;
			EighthContinentBehaviour.INSTANCE.singlePageBrowser.y = 0.0f;
			EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible = false;
		}
	}
	
	protected void CreateAndAddChildren ()
	{
		// browser
		browserLayer = new FContainer();
		baseLayer.AddChild(browserLayer);
		
		// pda and buttons
		pdaAndButtonLayer = new FContainer();
		AddChild(pdaAndButtonLayer);
				
		// UI elements on base layer
		EighthContinentBehaviour.INSTANCE.singlePageBrowser.SetPageletListener(this);
		browserLayer.AddChild(EighthContinentBehaviour.INSTANCE.singlePageBrowser);
		EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetPageletListener(this);
		browserLayer.AddChild(EighthContinentBehaviour.INSTANCE.doublePageBrowser);

		// UI elements
		optionsButton = new ChangeElementButton("options_icon", "options_icon_pressed");
		optionsButton.SignalRelease += HandleOptionsButtonSignalRelease;
		pdaAndButtonLayer.AddChild(optionsButton);

		settingsButton = new ChangeElementButton("settings_icon", "settings_icon_pressed");
		settingsButton.SignalRelease += HandleSettingsButtonSignalRelease;
		pdaAndButtonLayer.AddChild(settingsButton);
	}
	
	protected void HandleSettingsButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SETTINGS);
	}

	protected void HandleOptionsButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.OPTIONS);
	}

	protected void ScaleAndPositionPdaAndMenuButtons ()
	{
		// PDA
		// init if needed
		if (EighthContinentBehaviour.INSTANCE.pda == null && EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("pda"))
		{
			EighthContinentBehaviour.INSTANCE.pda = new Pda();
			pdaAndButtonLayer.AddChild(EighthContinentBehaviour.INSTANCE.pda);
		}
		// scale and position
		if (EighthContinentBehaviour.INSTANCE.pda != null)
		{
			// PDA scale
			// the width will be the limiting factor in both orientations (very taggggged to the Inception theme)
			float ratioScaleHeight = UIConstants.GAME_HEIGHT / (EighthContinentBehaviour.INSTANCE.pda.GetHeight() * 1.01f);
			float ratioScaleWidth = UIConstants.GAME_WIDTH / (EighthContinentBehaviour.INSTANCE.pda.GetWidth() * 1.01f);
			if (ratioScaleHeight < ratioScaleWidth)
			{
				EighthContinentBehaviour.INSTANCE.pda.SetScale(ratioScaleHeight);
			}
			else
			{
				EighthContinentBehaviour.INSTANCE.pda.SetScale(ratioScaleWidth);
			}
			
			// the offscreen portion seems to be relatively less wide as the screen gets wider- trying to compensate
			if (UIConstants.IsLandscape())
			{
				// Landscape scales the off-screen PDA to 30% of the game width, portrait to 50%.
				// For example, 1024 * 0.3 / 500 ≈ 0.61.
				ratioScaleWidth = (UIConstants.GAME_WIDTH * 0.3f) / EighthContinentBehaviour.INSTANCE.pda.GetWidth();
				EighthContinentBehaviour.INSTANCE.pda.SetOffScale(ratioScaleWidth);
			}
			else
			{
				ratioScaleWidth = (UIConstants.GAME_WIDTH * 0.5f) / EighthContinentBehaviour.INSTANCE.pda.GetWidth();
				EighthContinentBehaviour.INSTANCE.pda.SetOffScale(ratioScaleWidth);
			}
			
			// PDA positioning
			if (!EighthContinentBehaviour.INSTANCE.pda.IsOn())
			{
				EighthContinentBehaviour.INSTANCE.pda.y = EighthContinentBehaviour.INSTANCE.pda.GetOffYPosition();
			}
			else
			{
				EighthContinentBehaviour.INSTANCE.pda.y = 0.0f;				
			}
			
			// UI element scale and positioning
			if (UIConstants.IsLandscape())
			{
				// With a PDA present, the buttons sit further apart (±0.2 or ±0.31 of the width)
				// than without one (±0.1).
				optionsButton.scale = 0.3f;
				optionsButton.x = -(UIConstants.GAME_WIDTH * 0.2f);
				optionsButton.y = UIConstants.GAME_HEIGHT * 0.45f;
				
				settingsButton.scale = 0.3f;
				settingsButton.x = UIConstants.GAME_WIDTH * 0.2f;
				settingsButton.y = UIConstants.GAME_HEIGHT * 0.45f;
			}
			else
			{
				optionsButton.scale = 0.35f;
				optionsButton.x = -(UIConstants.GAME_WIDTH * 0.31f);
				optionsButton.y = UIConstants.GAME_HEIGHT * 0.46f;

				settingsButton.scale = 0.35f;
				settingsButton.x = UIConstants.GAME_WIDTH * 0.31f;
				settingsButton.y = UIConstants.GAME_HEIGHT * 0.46f;
			}
		}
		else
		{
			if (UIConstants.IsLandscape())
			{
				optionsButton.scale = 0.3f;
				optionsButton.x = -(UIConstants.GAME_WIDTH * 0.1f);
				optionsButton.y = UIConstants.GAME_HEIGHT * 0.45f;
	
				settingsButton.scale = 0.3f;
				settingsButton.x = UIConstants.GAME_WIDTH * 0.1f;
				settingsButton.y = UIConstants.GAME_HEIGHT * 0.45f;
			}
			else
			{
				optionsButton.scale = 0.35f;
				optionsButton.x = -(UIConstants.GAME_WIDTH * 0.1f);
				optionsButton.y = UIConstants.GAME_HEIGHT * 0.46f;
		
				settingsButton.scale = 0.35f;
				settingsButton.x = UIConstants.GAME_WIDTH * 0.1f;
				settingsButton.y = UIConstants.GAME_HEIGHT * 0.46f;
			}
		}
	}
	
	
	public override void GoToPage (string pageId)
	{
		// if we have a maximized Pagelet, ask it to minimize
		FContainerBrowser browser = null;
		if (EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible)
		{
			browser = EighthContinentBehaviour.INSTANCE.singlePageBrowser;
		}
		else if (EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible)
		{
			browser = EighthContinentBehaviour.INSTANCE.doublePageBrowser;
		}
		if (browser.maximizedPagelet != null)
		{
			RequestMinimize(browser.maximizedPagelet);
		}
		
		// restart game if requested
		if (TITLE_PAGE_ID.Equals(pageId))
		{
			// new bookmark state
			EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadTitleBookmark();

			// stop looping sounds and abort delayed sound effects
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoops(true, 4.0f);
			EighthContinentBehaviour.INSTANCE.soundPlayer.CancelAllDelayed();
			
			// remove PDA
			if (EighthContinentBehaviour.INSTANCE.pda != null)
			{
				EighthContinentBehaviour.INSTANCE.pda.RemoveFromContainer();
				EighthContinentBehaviour.INSTANCE.pda = null;
			}
			
			// set it to go
			if (UIConstants.IsLandscape())
			{
				pageId = "title_landscape";
			}
			else
			{
				pageId = "title_portrait";
			}
		}
		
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
		if (pageId != null)
		{
			EighthContinentPage page = (EighthContinentPage) EighthContinentBehaviour.INSTANCE.story.GetPage(pageId);
			if (page != null)
			{
				// The requested id is stored even when the page updates redirect, which
				// UpdateLayout relies on to spot title pages.
				currentPageId = pageId;
				
				// do the stuff
				bool justLoaded = EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("just_loaded");
				page = PerformUpdatesForNewPage(page, justLoaded, false);

				// we may redirect to another page at this stage- display it instead
				if (EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.singlePageBrowser.SetPage(page);
				}
				else if (EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetPage(page);
				}
				
				// Layout runs after the page updates because visit actions may have just set the
				// "pda" flag.
				ScaleAndPositionPdaAndMenuButtons();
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
				currentPageId = pageId;
				
				// do the stuff
				bool justLoaded = EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("just_loaded");
				page = PerformUpdatesForNewPage(page, justLoaded, false);

				// we may redirect to another page at this stage- display it instead
				if (EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.singlePageBrowser.TurnToPage(page);
				}
				else if (EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.doublePageBrowser.TurnToPage(page);
				}
				
				ScaleAndPositionPdaAndMenuButtons();
			}
		}
	}

	/// <summary>
	/// A redisplay leaves currentPageId unchanged and repeats no page effects.
	/// </summary>
	protected void RedisplayPage (string pageId)
	{
		if (pageId != null)
		{
			EighthContinentPage page = (EighthContinentPage) EighthContinentBehaviour.INSTANCE.story.GetPage(pageId);
			if (page != null)
			{
				// do the stuff
				page = PerformUpdatesForNewPage(page, false, true);

				// we may redirect to another page at this stage- display it instead
				if (EighthContinentBehaviour.INSTANCE.singlePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.singlePageBrowser.SetPage(page, false);
				}
				else if (EighthContinentBehaviour.INSTANCE.doublePageBrowser.isVisible)
				{
					EighthContinentBehaviour.INSTANCE.doublePageBrowser.SetPage(page, false);
				}
				
				ScaleAndPositionPdaAndMenuButtons();
			}
		}
	}
	
	/// <summary>
	/// Steps run in a fixed order. The death check (5) sets "dead" before the timer step (6) reads
	/// it, so a player who dies here never has timers stepped. The id recorded in (7) is the
	/// original id or the timer's id, never the synthetic death page. justLoaded skips steps 4 and
	/// 6 to 9, so restoring a save does not reapply that page's effects. redisplayOnly also skips
	/// sounds and the popup.
	/// </summary>
	protected EighthContinentPage PerformUpdatesForNewPage (EighthContinentPage page, bool justLoaded, bool redisplayOnly)
	{
		// a page may direct the player to another page, so keep track of the page id
		string pageId = page.GetId();

		
		// (1) get sound effect from new page
		if (!redisplayOnly)
		{
			System.Collections.Generic.List<DelayedAudioClip> soundEffectsList = page.GetSoundEffectList();
			for (int index = 0; index < soundEffectsList.Count; index++)
			{
				EighthContinentBehaviour.INSTANCE.soundPlayer.PlayDelayed(soundEffectsList[index]);
			}
			

			// (2) get looped sound effect from new page (can be null)
			// * if the new loop id is null, keep the current loop and do nothing
			// * if the new loop id is "stop", stop the current loop and do nothing
			// * else stop any current loop and start the new loop
			if ("stop".Equals(page.GetLoopSoundResourceId()))
			{
				EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoops(true, 4.0f);
			}
			else if (page.GetLoopSoundResourceId() != null)
			{
				EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoops(true, 4.0f);
				EighthContinentBehaviour.INSTANCE.soundPlayer.StartLoop(page.GetLoopSoundResourceId(), true, 10.0f);
			}
		}
		
		
		// (3) process popup message
		if (!redisplayOnly && page.GetPopupMessage() != null)
		{
			EighthContinentBehaviour.INSTANCE.ShowToast(page.GetPopupMessage());
		}
		
		
		// (4) process page visit action
		if (!justLoaded && !redisplayOnly)
		{
			System.Collections.Generic.List<PageVisitAction> pageVisitActions = page.GetPageVisitActionList();
			for (int index = 0; index < pageVisitActions.Count; index++)
			{
				pageVisitActions[index].PerformAction(EighthContinentBehaviour.INSTANCE.currentBookmark);
			}
		}
		
		
		// (5) check for death (only needed if player isn't already dead!)
		if (!EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("dead"))
		{
			if (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints() <= 0)
			{
				string bodyDeathPageId = page.GetBodyDeathPageId();
				if (bodyDeathPageId == null)
				{
					bodyDeathPageId = DEFAULT_DEATH_PAGE_ID;
				}
				
				EighthContinentPage deathPage = new EighthContinentPage(page.GetId());
				deathPage.AddOption("The hardships of your quest take their toll...", bodyDeathPageId);
				page = deathPage;
				
				// remember we are dead
				EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag("dead");
			}
			else if (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints() <= 0)
			{
				string mindDeathPageId = page.GetMindDeathPageId();
				if (mindDeathPageId == null)
				{
					mindDeathPageId = DEFAULT_DESPAIR_PAGE_ID;
				}
				
				EighthContinentPage deathPage = new EighthContinentPage(page.GetId());
				deathPage.AddOption("The burden of your quest overwhelms you, and you fall into despair...", mindDeathPageId);
				page = deathPage;
				
				// remember we are dead
				EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag("dead");
			}
		}
		
		
		// (6) process timer update and substitute new page id if timer events are triggered
		if (!justLoaded && !redisplayOnly && !EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("dead"))
		{
			string timerPageId = EighthContinentBehaviour.INSTANCE.currentBookmark.StepTimers (page.GetTimeUnits ());
			if (timerPageId != null)
			{
				// timer has triggered an event on this page!  override stuff!
				pageId = timerPageId;
				page = (EighthContinentPage) EighthContinentBehaviour.INSTANCE.story.GetPage(pageId);
			}
		}
		
		// (7) record visited page and set it as current page
		if (!justLoaded && !redisplayOnly)
		{
			EighthContinentBehaviour.INSTANCE.currentBookmark.RecordPageVisited(pageId);
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetCurrentPageId(pageId);
		}

		// unset the just_loaded flag, now completely done with it
		if (justLoaded)
		{
			// Cleared only after every step has used justLoaded, so only the first page shown
			// after loading is treated as a load.
			EighthContinentBehaviour.INSTANCE.currentBookmark.UnsetFlag("just_loaded");
		}
		
		
		// (8) achievements	
		if (!justLoaded && !redisplayOnly)
		{
			// check achievements
			System.Collections.Generic.List<Achievement> unlockedAchievementsList = EighthContinentAchievements.CheckForUnlockedAchievements();
			for (int index = 0; index < unlockedAchievementsList.Count; ++index)
			{
				// record that bookmark unlocked achievement
				EighthContinentBehaviour.INSTANCE.currentBookmark.RecordAchievementUnlocked(unlockedAchievementsList[index].GetId());
			}
			// show achievements
			EighthContinentBehaviour.INSTANCE.ShowUnlockedAchievements(unlockedAchievementsList);
		}
		
		
		// (9) save bookmark
		if (!justLoaded && !redisplayOnly)
		{
			// either save to title if player started new game or save to continue slot
			if (EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged(GameScreen.TITLE_PAGE_ID))
			{
				Preferences.SaveTitleBookmark(EighthContinentBehaviour.INSTANCE.currentBookmark);
				Preferences.Commit();
			}
			else if (EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("autosave")
				&& !EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("dead")
				&& Preferences.GetContinueBookmarkSlotIndex() != -1)
			{
				Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
				Preferences.Commit();
			}
		}
		
		
		// return the possibly overridden page
		return page;
	}
	
	public void RequestMaximize (Pagelet pagelet)
	{
		GoTweenConfig pdaTweenConfig = new GoTweenConfig();
		pdaTweenConfig.floatProp("y", 60.0f);
		// The previous tween is destroyed so two tweens never drive y at once. Maximizing moves
		// the layer to 60, and minimizing moves it back to 0.
		if (_pdaTween != null)
		{
			_pdaTween.destroy ();
		}
		_pdaTween = Go.to(pdaAndButtonLayer, 0.25f, pdaTweenConfig);
	}
	
	public void RequestMinimize (Pagelet pagelet)
	{
		GoTweenConfig pdaTweenConfig = new GoTweenConfig();
		pdaTweenConfig.floatProp("y", 0.0f);
		if (_pdaTween != null)
		{
			_pdaTween.destroy ();
		}
		_pdaTween = Go.to(pdaAndButtonLayer, 0.25f, pdaTweenConfig);
	}
	
	public void ResetPdaAndButtonLayerPosition ()
	{
		// The running tween is dropped first, otherwise it would keep moving y after the reset to
		// 0.
		if (_pdaTween != null)
		{
			_pdaTween.destroy ();
		}
		pdaAndButtonLayer.y = 0.0f;
	}
}

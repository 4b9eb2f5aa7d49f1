/*
 * Drives the in-game PDA: the device slides to the screen center at full scale when switched on,
 * and moves to a resting position above the top edge at a smaller scale when switched off, showing
 * one page at a time in its main layer. While on stage it polls the current bookmark every frame.
 * When body or mind points differ from the values last shown, it floats a +n or -n label over the
 * matching counter and redraws that bar and its text. SetOn drives the slide and the page fade,
 * and ShowPage swaps page containers with a sideways squeeze. The tween-complete callbacks remove
 * outgoing pages, and the power button toggles the device unless a fight is running or the
 * bookmark is flagged dead.
 */
using System;
using UnityEngine;

public class Pda : SizedFContainer, FSingleTouchableInterface
{
	/// <summary>
	/// Scale used while on; SetScale stores it and SetOn tweens to it.
	/// </summary>
	protected float targetScale;
	/// <summary>
	/// Scale used while off; GetOffYPosition also reads it, so the resting position follows the off
	/// size.
	/// </summary>
	protected float offTargetScale;
	
	/// <summary>
	/// Flipped at the start of SetOn, before the tweens run, so IsOn already reports the new state
	/// during the animation.
	/// </summary>
	protected bool isOn = false;
	/// <summary>
	/// Kept so SetOn can destroy a running slide before starting the opposite one.
	/// </summary>
	protected GoTween switchOnAppearTween;
	protected GoTween switchOffDisappearTween;
	
	/// <summary>
	/// Layers draw in the order they are added: the battery animation sits behind the device body
	/// and the point-change labels sit above everything.
	/// </summary>
	protected FContainer batteryChargeLayer;
	protected FContainer mainLayer;
	protected FContainer particleLayer;
	
	protected FSprite backgroundSprite;
	
	protected Button powerButton;
	
	/// <summary>
	/// Filled with current/max ratios by UpdateBodyBar and UpdateMindBar.
	/// </summary>
	protected SmoothProgressBarFContainer bodyBar;
	protected SmoothProgressBarFContainer mindBar;
	
	protected FLabel bodyLabel;
	protected FLabel mindLabel;
	
	// The last body and mind values shown, compared against the bookmark
	// on each update to detect changes.
	protected int displayedCurrentBodyPoints;
	protected int displayedMaxBodyPoints;
	protected int displayedCurrentMindPoints;
	protected int displayedMaxMindPoints;
	/// <summary>
	/// The floating +n/-n label last spawned for each stat, kept so a newer change can remove it
	/// before its animation ends.
	/// </summary>
	protected FLabel bodyPointChangeParticleLabel;
	protected FLabel mindPointChangeParticleLabel;
	
	/// <summary>
	/// True from the start of an animated page switch until DisappearPageComplete removes the
	/// outgoing page.
	/// </summary>
	protected bool isTweeningPage = false;
	
	/// <summary>
	/// NONE when no page exists; any other id selects the page class that ShowPage builds.
	/// </summary>
	protected PdaPageId currentPageId;
	protected FContainer currentPageContainer;
	/// <summary>
	/// Holds the outgoing page only while its exit tween runs, so the completion callback can
	/// remove it.
	/// </summary>
	protected FContainer previousPageContainer;
	
	/// <summary>
	/// Set only while a battery animation runs; BatteryChargingAnimationComplete clears it.
	/// </summary>
	protected FContainer batteryContainer;
	
	public Pda()
	{
		// Initialize layers
		batteryChargeLayer = new FContainer();
		AddChild(batteryChargeLayer);
		
		mainLayer = new FContainer();
		AddChild(mainLayer);
		
		particleLayer = new FContainer();
		AddChild(particleLayer);
		
		backgroundSprite = new FSprite("pda");
		mainLayer.AddChild(backgroundSprite);
		
		powerButton = new ChangeElementButton("button_power", "button_power_pressed");
		powerButton.x = 0;
		powerButton.y = -233;
		// Scales the button so its sprite is 60 units tall whatever the source image size.
		powerButton.scale = 60 / powerButton.backgroundSprite.element.sourceSize.y;
		powerButton.SignalRelease += HandlePowerButtonSignalRelease; 
		mainLayer.AddChild(powerButton);
		
		bodyBar = new SmoothProgressBarFContainer("health_bar_", 10);
		bodyBar.x = -93;
		bodyBar.y = -230;
		mainLayer.AddChild(bodyBar);
		
		mindBar = new SmoothProgressBarFContainer("mind_bar_", 10);
		// Mirrored about the center, so the mind bar sits at x = 93 opposite the body bar at -93.
		mindBar.x = -bodyBar.x;
		mindBar.y = bodyBar.y;
		mainLayer.AddChild(mindBar);
		
		bodyLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints());
		bodyLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * .7f;
		bodyLabel.color = UIConstants.PDA_STYLE.textColor;
		bodyLabel.x = -138;
		bodyLabel.y = -241;
		// The counters start invisible and only fade in when SetOn(true) fades in the page.
		bodyLabel.alpha = 0;
		mainLayer.AddChild(bodyLabel);
		
		mindLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints());
		mindLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * .7f;
		mindLabel.color = UIConstants.PDA_STYLE.textColor;
		mindLabel.x = 138;
		mindLabel.y = -241;
		mindLabel.alpha = 0;
		AddChild(mindLabel);
		
		// Initialize bars
		UpdateBodyBar();
		// Together with the call above, this fills the displayed fields from the bookmark, so the
		// first HandleUpdate sees no change and spawns no labels for the starting values.
		UpdateMindBar();
		
		// No page has been shown yet.
		currentPageId = PdaPageId.NONE;
	}
	
	public override float GetWidth() { return 340; }
	public override float GetHeight() { return 520; }
	
	// Right now, there is a bug that causes all updates to FSprites
	// to NOT be registered if the FStage has been removed from the stage for
	// an extended peiord of time.  Therefore, we use the HandleAddedToStage()
	// and HandleRemovedFromStage() methods to maintain the SignalUpdate delegate.
	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		// Added here and removed in HandleRemovedFromStage, so each stay on the stage has exactly
		// one update handler and one touch registration.
		Futile.instance.SignalUpdate += HandleUpdate;
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.instance.SignalUpdate -= HandleUpdate;
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}		
	
	/// <summary>
	/// Runs every frame while on stage and compares the bookmark's points with the displayed
	/// fields. A change in current points spawns a particle label showing the difference, and a
	/// change in current or max redraws the bar. The redraw copies the bookmark values into the
	/// displayed fields, so each change fires only once. Example: displayed body 8 and bookmark now
	/// 5 gives "-3"; going from 5 to 9 gives "+4".
	/// </summary>
	public void HandleUpdate()
	{
		int newCurrentBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
		int newMaxBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
		int newCurrentMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints();
		int newMaxMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
		
		bool isCurrentBodyPointsModified = newCurrentBodyPoints != displayedCurrentBodyPoints;
		bool isMaxBodyPointsModified = newMaxBodyPoints != displayedMaxBodyPoints;
		
		bool isCurrentMindPointsModified = newCurrentMindPoints != displayedCurrentMindPoints;
		bool isMaxMindPointsModified = newMaxMindPoints != displayedMaxMindPoints;
		
		// Only current points get a particle; a change in max alone just redraws the bar below.
		if (isCurrentBodyPointsModified)
		{
			string pointModificiationText = "";
			if (newCurrentBodyPoints > displayedCurrentBodyPoints)
			{
				pointModificiationText = "+" + (newCurrentBodyPoints - displayedCurrentBodyPoints);
			}
			else
			{
				pointModificiationText = "-" + (displayedCurrentBodyPoints - newCurrentBodyPoints);
			}
			
			// A second change before the last label finishes replaces that label instead of
			// stacking on it.
			if (bodyPointChangeParticleLabel != null)
			{
				bodyPointChangeParticleLabel.RemoveFromContainer();
			}
			bodyPointChangeParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, pointModificiationText);
			bodyPointChangeParticleLabel.x = bodyLabel.x;
			bodyPointChangeParticleLabel.y = bodyLabel.y;
			// Starts at zero scale so the first tween pops it up from nothing.
			bodyPointChangeParticleLabel.scale = 0;
			particleLayer.AddChild(bodyPointChangeParticleLabel);
			
			GoTweenConfig scaleUpGoTweenConfig = new GoTweenConfig();
			scaleUpGoTweenConfig.floatProp("scale", 1.5f);
			scaleUpGoTweenConfig.setEaseType(GoEaseType.BounceOut);
			
			GoTweenConfig fadeAwayGoTweenConfig = new GoTweenConfig();
			fadeAwayGoTweenConfig.floatProp("scale", 0.5f);
			fadeAwayGoTweenConfig.floatProp("alpha", 0);
			
			// Timeline: a 1 s bounce up to 1.5x, a 1 s hold, then 0.5 s shrinking to 0.5x while
			// fading out, 2.5 s in total.
			GoTweenChain chain = new GoTweenChain();
			chain.append(new GoTween(bodyPointChangeParticleLabel, 1, scaleUpGoTweenConfig));
			chain.appendDelay(1);
			chain.append(new GoTween(bodyPointChangeParticleLabel, 0.5f, fadeAwayGoTweenConfig));
			chain.play();
		}
		
		if (isCurrentMindPointsModified)
		{
			string pointModificiationText = "";
			if (newCurrentMindPoints > displayedCurrentMindPoints)
			{
				pointModificiationText = "+" + (newCurrentMindPoints - displayedCurrentMindPoints);
			}
			else
			{
				pointModificiationText = "-" + (displayedCurrentMindPoints - newCurrentMindPoints);
			}			
			
			if (mindPointChangeParticleLabel != null)
			{
				mindPointChangeParticleLabel.RemoveFromContainer();
			}
			mindPointChangeParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, pointModificiationText);
			mindPointChangeParticleLabel.x = mindLabel.x;
			mindPointChangeParticleLabel.y = mindLabel.y;
			mindPointChangeParticleLabel.scale = 0;
			particleLayer.AddChild(mindPointChangeParticleLabel);
			
			GoTweenConfig scaleUpGoTweenConfig = new GoTweenConfig();
			scaleUpGoTweenConfig.floatProp("scale", 1.5f);
			scaleUpGoTweenConfig.setEaseType(GoEaseType.BounceOut);
			
			GoTweenConfig fadeAwayGoTweenConfig = new GoTweenConfig();
			fadeAwayGoTweenConfig.floatProp("scale", 0.5f);
			fadeAwayGoTweenConfig.floatProp("alpha", 0);
			
			GoTweenChain chain = new GoTweenChain();
			// When both stats change in the same frame, the mind label waits 1 s, so it pops while
			// the body label is holding rather than at the same moment.
			if (isCurrentBodyPointsModified)
			{
				chain.appendDelay(1);
			}
			chain.append(new GoTween(mindPointChangeParticleLabel, 1, scaleUpGoTweenConfig));
			chain.appendDelay(1);
			chain.append(new GoTween(mindPointChangeParticleLabel, 0.5f, fadeAwayGoTweenConfig));
			chain.play();				
		}
		
		// The redraws come after the particle code because the particle text needs the old
		// displayed values that UpdateBodyBar and UpdateMindBar overwrite.
		if (isCurrentBodyPointsModified || isMaxBodyPointsModified)
		{
			UpdateBodyBar();
		}
		
		if (isCurrentMindPointsModified || isMaxMindPointsModified)
		{
			UpdateMindBar();
		}
	}
	
	/// <summary>
	/// The bar and label are drawn from the bookmark rather than from these arguments, and
	/// UpdateBodyBar then stores the bookmark's values in these same fields.
	/// </summary>
	public void SetBody(int currentBodyPoints, int maxBodyPoints)
	{
		displayedCurrentBodyPoints = currentBodyPoints;
		displayedMaxBodyPoints = maxBodyPoints;
		
		UpdateBodyBar();
	}
	
	public void SetMind(int currentMindPoints, int maxMindPoints)
	{
		displayedCurrentMindPoints = currentMindPoints;
		displayedMaxMindPoints = maxMindPoints;
		
		UpdateMindBar();
	}	
	
	protected void UpdateBodyBar()
	{
		int newCurrentBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
		int newMaxBodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
		
		// Float division, so 30 of 40 points gives 0.75; a max of zero yields Infinity or NaN
		// rather than an exception.
		float proportion = (float) newCurrentBodyPoints / (float) newMaxBodyPoints;
		bodyBar.SetProportion(proportion);
		
		// Recording what is now shown is what stops HandleUpdate from reporting the same change on
		// the next frame.
		displayedCurrentBodyPoints = newCurrentBodyPoints;
		displayedMaxBodyPoints = newMaxBodyPoints;
		
		// No need to set the label tween, for it is so small that it would not be perceived. 
		bodyLabel.text = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints();
	}
	
	protected void UpdateMindBar()
	{
		int newCurrentMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints();
		int newMaxMindPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
		
		float proportion = (float) newCurrentMindPoints / (float) newMaxMindPoints;
		mindBar.SetProportion(proportion);
		
		displayedCurrentMindPoints = newCurrentMindPoints;
		displayedMaxMindPoints = newMaxMindPoints;
		
		// No need to set the label tween, for it is so small that it would not be perceived. 
		mindLabel.text = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints() + "/" + EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints();
	}
	
	/// <summary>
	/// Applied right away only while on; otherwise the next SetOn(true) tweens to it.
	/// </summary>
	public override void SetScale(float scalingFactor)
	{
		targetScale = scalingFactor;
		
		if (isOn)
		{
			scale = targetScale;
		}
	}
	
	/// <summary>
	/// Off counterpart of SetScale. SetOn(false) reads GetOffYPosition when it builds its tween, so
	/// this must be set before switching off to affect that slide.
	/// </summary>
	public void SetOffScale(float offScalingFactor)
	{
		offTargetScale = offScalingFactor;
		
		if (!isOn)
		{
			scale = offTargetScale;
		}
	}
	
	public float GetOffYPosition()
	{
		// Futile's y axis points up, so this puts the center 190 scaled units plus 1 above the top
		// screen edge. With offTargetScale 0.5 the result is GAME_HEIGHT / 2 + 96.
		return UIConstants.GAME_HEIGHT / 2 + 260 * offTargetScale - 70 * offTargetScale + 1;
	}
	
	public bool IsOn()
	{
		return isOn;
	}
	
	/// <summary>
	/// Sets the state, kills any running slide, then tweens y and scale for 0.5 s. On goes to y 0
	/// at targetScale; off goes to GetOffYPosition at offTargetScale and drops the page when done.
	/// The page and both counters fade over 0.25 s, and when turning on they start after a 0.25 s
	/// delay so they appear during the second half of the slide.
	/// </summary>
	public void SetOn(bool isOn)
	{
		this.isOn = isOn;
		
		// Destroy the existing tween, so as to avoid interference
		if (switchOnAppearTween != null)
		{
			switchOnAppearTween.destroy();
		}
		
		if (switchOffDisappearTween != null)
		{
			switchOffDisappearTween.destroy();
		}
		
		float animationTime = 0.5f;
		float pageSwitchDelay = animationTime / 2;
		
		// Tween the PDA so it gradually appears or disappears.		
		if (isOn)
		{
			GoTweenConfig onGoTweenConfig = new GoTweenConfig();
			onGoTweenConfig.setDelay(0);
			onGoTweenConfig.floatProp("y", 0);
			onGoTweenConfig.floatProp("scale", targetScale);
			onGoTweenConfig.setEaseType(GoEaseType.QuadOut);
			switchOnAppearTween = Go.to(this, animationTime, onGoTweenConfig);
			
		}
		else
		{
			GoTweenConfig offGoTweenConfig = new GoTweenConfig();
			offGoTweenConfig.setDelay(0);
			offGoTweenConfig.floatProp("y", GetOffYPosition());
			offGoTweenConfig.floatProp("scale", offTargetScale);
			offGoTweenConfig.setEaseType(GoEaseType.QuadIn);
			// Only the off tween clears the page, so a page survives until the device has finished
			// retracting.
			offGoTweenConfig.onComplete(OffTweenComplete);			
			switchOffDisappearTween = Go.to(this, animationTime, offGoTweenConfig);
		}
		
		if (isOn)
		{
			// Switches instantly. If HOME is still the current page because an off tween was
			// interrupted before completing, ShowPage returns early and keeps it.
			ShowPage(PdaPageId.HOME, false);
		}
		
		if (currentPageContainer != null)
		{
			if (isOn)
			{
				// Reset so the fade always starts from invisible, even if an earlier fade-out had
				// not finished.
				currentPageContainer.alpha = 0;
				GoTweenConfig goTweenConfig = new GoTweenConfig();
				goTweenConfig.setDelay(pageSwitchDelay);
				goTweenConfig.floatProp("alpha", 1);
				goTweenConfig.setEaseType(GoEaseType.QuadOut);
			
				// One config is shared by three tweens, so the page and both counters fade
				// together.
				Go.to(currentPageContainer, pageSwitchDelay, goTweenConfig);			
				Go.to(bodyLabel, pageSwitchDelay, goTweenConfig);
				Go.to(mindLabel, pageSwitchDelay, goTweenConfig);
			}
			else
			{
				GoTweenConfig goTweenConfig = new GoTweenConfig();
				goTweenConfig.floatProp("alpha", 0);
				goTweenConfig.setEaseType(GoEaseType.QuadIn);
			
				Go.to(currentPageContainer, pageSwitchDelay, goTweenConfig);			
				Go.to(bodyLabel, pageSwitchDelay, goTweenConfig);
				Go.to(mindLabel, pageSwitchDelay, goTweenConfig);				
			}
		}
	}
	
	public virtual void Show(FContainer parent)
	{
	}
	
	public override void Hide()
	{
		
	}
	
	public bool IsTweeningPage()
	{
		return isTweeningPage;
	}
	
	public void ShowPage(PdaPageId pageId)
	{
		ShowPage(pageId, true);
	}
	
	/// <summary>
	/// Replaces the current page. The old page slides 160 units to one side while squeezing to zero
	/// width and fading, and the new page grows from the opposite side to x 0 over the same 0.25 s.
	/// Leaving HOME, or going from JOURNAL_CONTENTS to anything but HOME, runs left-to-right: the
	/// old page goes to -160 and the new one comes from +160. Any other move runs the other way.
	/// </summary>
	public void ShowPage(PdaPageId pageId, bool doTween)
	{
		// Return if the current page id is already the one being shown.
		if (currentPageContainer != null && currentPageId == pageId)
		{	
			return;
		}		
		
		bool isShowingPageInLeftToRightDirection = false;
		if (doTween)
		{
			// With no page to animate out, the switch is instant.
			if (currentPageContainer == null)
			{
				doTween = false;
			}
			else if (currentPageId == PdaPageId.HOME)
			{
				// Show sub-page
				isShowingPageInLeftToRightDirection = true;
			}
			else if (currentPageId == PdaPageId.JOURNAL_CONTENTS && pageId != PdaPageId.HOME)
			{
				// Show journal
				isShowingPageInLeftToRightDirection = true;
			}
			else
			{
				// Show home
				isShowingPageInLeftToRightDirection = false;
			}
		}
		
		// Tween current page off
		if (currentPageContainer != null)
		{
			if (doTween)
			{
				isTweeningPage = true;
				// Kept so DisappearPageComplete can remove this container after
				// currentPageContainer is replaced below.
				previousPageContainer = currentPageContainer;
				
				GoTweenConfig goTweenConfig = new GoTweenConfig();
				goTweenConfig.setDelay(0);
				if (isShowingPageInLeftToRightDirection)
				{
					goTweenConfig.floatProp("x", -160);						
				}
				else
				{
					goTweenConfig.floatProp("x", 160);
				}
				goTweenConfig.floatProp("scaleX", 0);
				goTweenConfig.floatProp("alpha", 0);
				goTweenConfig.onComplete(DisappearPageComplete);
				goTweenConfig.setEaseType(GoEaseType.Linear);
				Go.to(currentPageContainer, 0.25f, goTweenConfig);
			}
			else
			{
				// Without animation, the old page is removed at once.
				currentPageContainer.RemoveFromContainer();
			}
		}
		
		// Create new page and get ready to show it
		currentPageId = pageId;
		if (pageId == PdaPageId.HOME)
		{
			currentPageContainer = new PdaHomePageSizedFContainer(this);
		}
		else if (pageId == PdaPageId.INVENTORY)
		{
			currentPageContainer = new PdaInventoryPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.COMBAT_CARD_DECK)
		{
			currentPageContainer = new PdaCombatCardsPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.JOURNAL_CONTENTS)
		{
			currentPageContainer = new PdaJournalContentsPageSizedFContainer(this);
		}
		else if (pageId == PdaPageId.JOURNAL)
		{
			currentPageContainer = new PdaJournalPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		else if (pageId == PdaPageId.DIARY)
		{
			currentPageContainer = new PdaDiaryPageSizedFContainer(this, EighthContinentBehaviour.INSTANCE.currentBookmark);
		}
		// Pages sit 15 units above the body's center.
		currentPageContainer.y = 15;
		mainLayer.AddChild(currentPageContainer);
		// Reset to opaque; SetOn fades it afterwards when switching on.
		currentPageContainer.alpha = 1;
		
		// Tween new page on
		if (doTween)
		{
			if (isShowingPageInLeftToRightDirection)
			{
				currentPageContainer.x = 160;
			}
			else
			{
				currentPageContainer.x = -160;
			}
			currentPageContainer.scaleX = 0;
			
			GoTweenConfig goTweenConfig = new GoTweenConfig();
			goTweenConfig.floatProp("x", 0);
			goTweenConfig.floatProp("scaleX", 1);
			goTweenConfig.setEaseType(GoEaseType.Linear);
			Go.to(currentPageContainer, 0.25f, goTweenConfig);			
		}
		else
		{
			currentPageContainer.x = 0;	
			currentPageContainer.scaleX = 1;
		}
	}
	
	/// <summary>
	/// Slides a battery in from the right behind the device: it moves 360 units left (x 600 to 240)
	/// while fading in over 0.5 s, waits 2 s while its bar drains from full to empty, then slides
	/// back out, fades and is removed.
	/// </summary>
	public void PlayBatteryChargingAnimation()
	{
		batteryContainer = new FContainer();
		batteryContainer.x = 600f;
		batteryContainer.y = -200;
		batteryContainer.alpha = 0;
		batteryContainer.rotation = -90;
		batteryChargeLayer.AddChild(batteryContainer);
		
		FSprite batterySprite = new FSprite("hack_battery");
		batteryContainer.AddChild(batterySprite);		
		
		ProgressBarFContainer batteryBar = new SmoothProgressBarFContainer("power_", 12);
		batteryBar.x = 18;
		batteryBar.y = -21;
		batteryBar.SetProportion(1);
		batteryContainer.AddChild(batteryBar);
		
		GoTweenConfig enterGoTweenConfig = new GoTweenConfig();
		// Both targets are computed now, from the start x of 600, so the exit tween returns the
		// battery to 600.
		enterGoTweenConfig.floatProp("x", batteryContainer.x - 360);
		enterGoTweenConfig.floatProp("alpha", 1);
		
		GoTweenConfig exitGoTweenConfig = new GoTweenConfig();
		exitGoTweenConfig.floatProp("x", batteryContainer.x);
		exitGoTweenConfig.floatProp("alpha", 0);
		exitGoTweenConfig.onComplete(BatteryChargingAnimationComplete);
		
		GoTweenChain chain = new GoTweenChain();
		chain.append(new GoTween(batteryContainer, 0.5f, enterGoTweenConfig));
		chain.appendDelay(2);
		chain.append(new GoTween(batteryContainer, 0.5f, exitGoTweenConfig));
		chain.play();	
	
		GoTweenConfig drainBarGoTweenConfig = new GoTweenConfig();
		// The 0.5 s delay lines up the 2 s drain with the chain's 2 s pause; currentProportion is
		// tweened by property name.
		drainBarGoTweenConfig.setDelay(0.5f);
		drainBarGoTweenConfig.floatProp("currentProportion", 0);
		
		Go.to(batteryBar, 2, drainBarGoTweenConfig);
	}
	
	protected void BatteryChargingAnimationComplete(AbstractGoTween tween)
	{
		batteryContainer.RemoveFromContainer();
		batteryContainer = null;
	}
	
	/// <summary>
	/// A fight in progress or the dead flag blocks the device and forces it off if it is on;
	/// otherwise the button toggles it.
	/// </summary>
	protected void HandlePowerButtonSignalRelease(Button button)
	{
		if (EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress)
		{
			EighthContinentBehaviour.INSTANCE.ShowToast("You can't use your PDA\nduring a fight!");
			if (isOn)
			{
				// Turn off PDA if it's on
				SetOn(false);
			}
		}
		else if (EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("dead"))
		{
			EighthContinentBehaviour.INSTANCE.ShowToast("You can't use\nyour PDA now.");
			if (isOn)
			{
				// Turn off PDA if it's on
				SetOn(false);
			}
		}
		else
		{
			SetOn(!isOn);
		}
	}
	
	protected void DisappearPageComplete(AbstractGoTween tween)
	{
		previousPageContainer.RemoveFromContainer();
		
		isTweeningPage = false;
	}	
	
	protected void OffTweenComplete(AbstractGoTween tween)
	{
		// Resetting to NONE makes the next SetOn(true) build a fresh home page instead of
		// returning early in ShowPage.
		if (currentPageContainer != null)
		{
			currentPageContainer.RemoveFromContainer();
		}
		currentPageContainer = null;
		currentPageId = PdaPageId.NONE;
	}
	
	public virtual bool HandleSingleTouchBegan(FTouch touch) {
		// Hidden or detached instances ignore touches.
		if(!isVisible || _stage == null)
		{
			return false;
		}
		
		// Converts to the sprite's local space so its texture rect can be tested directly;
		// returning true claims the touch for the device body.
		Vector2 touchPosition = backgroundSprite.GlobalToLocal(touch.position);
		if (backgroundSprite.textureRect.Contains(touchPosition))
		{
			return true;
		}
		return false;
	}
	
	public virtual void HandleSingleTouchMoved(FTouch touch) {}
	
	public virtual void HandleSingleTouchEnded(FTouch touch) {}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch) {}
}

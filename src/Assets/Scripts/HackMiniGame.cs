/*
 * Runs a 60-second puzzle in which the player rotates tiles on an 8×8 board until the board
 * reports it solved, with the lit wire path drawn from the top-left cell toward an exit at the
 * bottom right. Start reads the config, picks a theme, generates the board and builds the sprites.
 * HandleUpdate then drives the theme, the countdown and power bar, wire flicker and the lightning
 * overlay each frame. State moves only through SetState: the start button leads to playing, a
 * solving tap or the timeout to game over, and the game-over button to finished. HackTile holds
 * one cell's position, type and alignment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Timers;

public class HackMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface
{
	public const int STATE_AWAITING_START				= 0;
	public const int STATE_PLAYING						= 1;
	public const int STATE_GAME_OVER					= 2;
	public const int STATE_FINISHED						= 3;
	
	protected HackTheme theme;
	
	protected HackBoard board;
	
	protected int difficulty;
	
	/// <summary>
	/// Holds one of the STATE_ constants and is changed only through SetState.
	/// </summary>
	protected int state;
	protected bool isUsingBattery;
	/// <summary>
	/// Seconds since the last state change, advanced only while not paused. In the playing state it
	/// is the elapsed time against the 60-second limit.
	/// </summary>
	protected float stateTime;
	
	protected bool playerWon;
	
	/// <summary>
	/// Local-space rectangle covering the whole 480×320 pagelet, centred on the origin.
	/// </summary>
	protected Rect touchRect;
	
	protected FSprite backgroundLeft;
	protected FSprite backgroundMiddle;
	protected FSprite backgroundRight;
	protected FSprite wiresSprite;
	protected FSprite wiresExitSprite;
	protected FSprite battery;
	protected ProgressBarFContainer batteryPowerBar;
	
	protected Button startButton;
	protected Button _helpButton;
	protected FLabel startLabel;
	
	protected FSprite cover;
	protected FSprite redLedSprite;
	protected FSprite redLedUnlitSprite;
	protected FSprite greenLedSprite;
	
	protected Button gameOverButton;
	protected FLabel gameOverLabel;

	protected Button skipButton;
	protected FLabel skipLabel;
	
	/// <summary>
	/// Indexed [column, row] like the board's tiles; row 0 is the top row.
	/// </summary>
	protected ChangeElementButton[,] tileButtons = new ChangeElementButton[8, 8];
	/// <summary>
	/// Holds every live-wire sprite currently shown, so the whole path can be removed and redrawn
	/// after each rotation.
	/// </summary>
	protected List<FSprite> liveWireList = new List<FSprite>();
	protected float liveWireSparkleCountdown = 0.1f;
	
	protected FSprite lightningSprite;
	/// <summary>
	/// Time left on the current lightning flash; the overlay shows while this is above zero.
	/// </summary>
	protected float lightningCountdown;
	/// <summary>
	/// Full length of the current flash, used to turn the countdown into a fading alpha.
	/// </summary>
	protected float lightningInterval;
	
	protected GoTween coverAwayTween;
	
	protected FSprite pausedHidingSprite;
	protected FLabel pausedLabel;

	protected bool _practiceMode;
	protected MiniGamePracticeStats _stats;
	/// <summary>
	/// Seconds remaining in the playing state, 60 minus stateTime; it is also what practice mode
	/// records as the best score.
	/// </summary>
	protected float _timeLeft;

	/// <summary>
	/// Scratch vector reused by AddSparks and AddSmoke instead of creating a new one per call.
	/// </summary>
	protected Vector2 v = new Vector2(0, 0);
	
	public HackMiniGame ()
	{
		board = new HackBoard(this);
		
		_maximized = false;
		
		state = STATE_AWAITING_START;
		
		touchRect = new Rect(-240, -160, 480, 320);
	}
	
	public override void HandleAddedToStage ()
	{
		base.HandleAddedToStage();
		
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage ()
	{
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	
	public override float GetWidth ()
	{
		return 480;
	}
	
	public override float GetHeight ()
	{
		return 320;
	}
	
	public override void Start ()
	{
		string practiceStr = null;
		_configParametersDictionary.TryGetValue("practice", out practiceStr);
		// A missing key leaves the string null, so practice mode needs the value to be exactly
		// "true". Practice uses a random theme and never a battery.
		if ("true".Equals(practiceStr)) {
			_practiceMode = true;
			_stats = Preferences.LoadMiniGamePracticeStats("hackPracticeStats");
			theme = HackThemes.GetRandomTheme();
			string diffStr = null;
			_configParametersDictionary.TryGetValue("difficulty", out diffStr);
			difficulty = MiniGameConstants.GetDifficulty(diffStr);
			board.GenerateRandomBoard(difficulty);
			isUsingBattery = false;
		} else {
			string themeStr = null;
			_configParametersDictionary.TryGetValue("theme", out themeStr);
			theme = HackThemes.GetTheme(themeStr);
			
			string diffStr = null;
			_configParametersDictionary.TryGetValue("difficulty", out diffStr);
			difficulty = MiniGameConstants.GetDifficulty(diffStr);
			board.GenerateRandomBoard(difficulty);
			
			string batteryStr = null;
			_configParametersDictionary.TryGetValue("battery", out batteryStr);
			// Outside practice the battery is used unless the config says exactly "false", so a
			// missing key means a battery.
			if ("false".Equals(batteryStr)) {
				isUsingBattery = false;
			} else {
				isUsingBattery = true;
			}
		}
		// SetParent must come before theme.Start because themes reach the sound player through the
		// parent. CreateAndAddChildren reads the theme's sprite names and tints, so it runs after
		// the theme is chosen.
		theme.SetParent(this);
		theme.Start();
		CreateAndAddChildren();
		
		base.Start();
	}
	
	public override void Suspend ()
	{
		theme.Pause();
		
		base.Suspend ();
	}
	
	public override void Resume ()
	{
		theme.Resume();
		
		base.Resume ();
	}
	
	public override void Stop ()
	{
		theme.Stop();
		
		base.Stop ();
	}
	
	public override void HandleUpdate ()
	{
		if (!_isSuspended) {
			// The theme updates even while paused; themes react to the Pause and Resume calls
			// instead.
			theme.Update(Time.deltaTime);
			
			if (!_paused) {
				// Pausing freezes stateTime and with it the countdown.
				stateTime += Time.deltaTime;
				if (state == STATE_PLAYING) {
					SparkleLiveWires(Time.deltaTime);
					// Example: after 45 seconds of play, 15 seconds remain and the power bar shows
					// 0.25.
					_timeLeft = 60 - stateTime;
					if (_timeLeft <= 0) {
						SetState(STATE_GAME_OVER);
					}
					float proportion = _timeLeft / 60;
					batteryPowerBar.SetProportion(proportion);
				} else if (state == STATE_GAME_OVER) {
					SparkleLiveWires(Time.deltaTime);
				} else if (state == STATE_FINISHED && !_maximized) {
					if (playerWon) {
						optionSelectionListener.OptionSelected(winPageId);
					} else {
						optionSelectionListener.OptionSelected(losePageId);
					}
				}
			}
			
			// The lightning overlay is updated outside the pause check, so a flash started before
			// pausing still fades out.
			if (lightningCountdown > 0) {
				lightningCountdown -= Time.deltaTime;
				// Alpha follows the fraction of the flash left, scaled to at most 0.8 and halved
				// on a random half of frames to flicker. For a 0.5-second flash with 0.25 seconds
				// left, it is 0.4 or 0.2.
				float lightningAlpha = lightningCountdown / lightningInterval;
				if (lightningAlpha > 1) {
					lightningAlpha = 1;
				}
				float lightningAlphaScale = 0.8f * lightningAlpha;
				if (lightningAlphaScale < 0) {
					lightningAlphaScale = 0;
				} else if (lightningAlphaScale > 0.8f) {
					lightningAlphaScale = 0.8f;
				}
				if (UnityEngine.Random.Range(0, 2) == 0) {
					lightningAlphaScale /= 2;
				}
				lightningSprite.alpha = lightningAlphaScale;
				lightningSprite.isVisible = true;
			} else {
				lightningSprite.isVisible = false;
			}
		}
	}
	
	public void AddSparks (float x, float y)
	{
		// The effect is placed in global space and sized by this pagelet's scale.
		v.Set(x, y);
		Vector2 newV = LocalToGlobal(v);
		SparkManager.INSTANCE.AddSparks(newV.x, newV.y, scale);
	}
	
	public void AddSmoke (float x, float y)
	{
		v.Set(x, y);
		Vector2 newV = LocalToGlobal(v);
		SmokeManager.INSTANCE.AddSmoke(newV.x, newV.y, scale);
	}
	
	public void AddRaindrop ()
	{
		float newX = 0.25f * scale;
		float newY = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * scale;
		// The angle varies by up to 2 degrees either side of 200.
		float angle = 200f + UnityEngine.Random.Range(-2f, 2f);
		RainManager.INSTANCE.AddRaindrop(newX, newY, angle);
	}
	
	public void StartLightning (float seconds)
	{
		lightningInterval = seconds;
		lightningCountdown = seconds;
	}
	
	public int GetState ()
	{
		return state;
	}
	
	protected void SetState (int state)
	{
		// Re-entering the current state is ignored, so stateTime is not reset and the setup below
		// never runs twice.
		if (this.state == state) {
			return;
		}
		
		this.state = state;
		stateTime = 0;
		
		if (state == STATE_PLAYING) {
			// The pause button takes the help button's place at the same position.
			_helpButton.RemoveFromContainer();
			AddChild(_pauseResumeButton);
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("y", -2000, false);
			tweenConfig.floatProp("rotation", UnityEngine.Random.Range(-135f, 45f), false);
			tweenConfig.setEaseType(GoEaseType.Linear);
			tweenConfig.onComplete(RemoveCover);
			// The cover falls off screen with a random spin over 3 seconds and is removed by
			// RemoveCover when the tween completes, leaving the tiles under it visible.
			coverAwayTween = Go.to(cover, 3f, tweenConfig);
			
			if (isUsingBattery) {
				battery.isVisible = true;
				batteryPowerBar.isVisible = true;
			}
			startLabel.isVisible = false;
			startButton.isVisible = false;
			
			if (isUsingBattery) {
				AddSparks(-216, 80);
				AddSparks(-184, 80);
				_soundPlayer.Play("sounds/hack/zap");
			} else {
				_soundPlayer.Play("sounds/hack/switch");
			}
			AddLiveWireSprites();
			
			if (isUsingBattery) {
				// The battery is taken from the inventory and the bookmark is saved as soon as
				// play starts, so the battery is spent whether the hack succeeds or not.
				EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
				Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
				Preferences.Commit();
			}
		} else if (state == STATE_GAME_OVER) {
			// Game over is reached either from a tap that solved the board or from the timeout, so
			// the result is read from the board here.
			playerWon = board.IsSolved();
			
			string gameOverLabelText = null;
			
			if (playerWon) {
				redLedSprite.RemoveFromContainer();
				greenLedSprite.SetElementByName("green_led");
				theme.PlayWinSound();
				gameOverLabelText = "Hack successful!";
			} else {
				// On a loss the red LED fades out over half a second and the live wires go dark.
				Go.to(redLedSprite, 0.5f, new GoTweenConfig().floatProp("alpha", 0, false));
				RemoveLiveWireSprites();
				theme.PlayLoseSound();
				gameOverLabelText = "Hack failed!";
			}
			
			if (_practiceMode) {
				if (playerWon) {
					_stats.wonCountList[difficulty] += 1;
					// Best scores are stored as hundredths of a second left. For example, 42.37
					// seconds left saves 4237, and the label shows 60 − 42.37 = 17.63 seconds
					// taken.
					float bestTime = _stats.bestScoreList[difficulty] / 100.0f;
					if (_timeLeft > bestTime) {
						// Multiply timeleft by 100 to save little bits to Preferences
						int newBestScore = (int)(_timeLeft * 100);
						_stats.bestScoreList[difficulty] = newBestScore;
						gameOverLabelText = "New fastest: " + ((60 - _timeLeft).ToString("0.00")) + " seconds!";
					}
				}
				// The played count rises for every finished practice game, won or lost.
				_stats.playedCountList[difficulty] += 1;
				
				Preferences.SaveMiniGamePracticeStats("hackPracticeStats", _stats);
			}
			
			_pauseResumeButton.RemoveFromContainer();
			
			// The button and label start at scale 0 and grow to 0.7 and 0.4 over a quarter second.
			gameOverButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
			gameOverButton.scale = 0;
			gameOverButton.SignalRelease += HandleGameOverButtonSignalRelease;
			AddChild(gameOverButton);
			
			gameOverLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, gameOverLabelText);
			gameOverLabel.scale = 0;
			gameOverLabel.color = UIConstants.HACK_STYLE.textColor;
			AddChild(gameOverLabel);
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("scale", 0.7f, false);
			tweenConfig.setEaseType(GoEaseType.QuadOut);
			
			Go.to(gameOverButton, 0.25f, tweenConfig);
			
			GoTweenConfig tweenConfig2 = new GoTweenConfig();
			tweenConfig2.floatProp("scale", 0.4f, false);
			tweenConfig2.setEaseType(GoEaseType.QuadOut);
			
			Go.to(gameOverLabel, 0.25f, tweenConfig2);
		}
	}
	
	protected void CreateAndAddChildren ()
	{
		// Children draw in the order added: backgrounds and decal, shadow, wires, battery and
		// power bar, tiles, then the cover over the tiles, LEDs, the lightning overlay and the
		// buttons on top.
		backgroundLeft = new FSprite(theme.GetLeftBackgroundName());
		backgroundLeft.x = -200;
		backgroundLeft.color = theme.GetLeftAndRightBackgroundTint();
		AddChild(backgroundLeft);

		backgroundMiddle = new FSprite(theme.GetMiddleBackgroundName());
		backgroundMiddle.color = theme.GetMiddleBackgroundTint();
		AddChild(backgroundMiddle);

		backgroundRight = new FSprite(theme.GetRightBackgroundName());
		backgroundRight.x = 200;
		backgroundRight.color = theme.GetLeftAndRightBackgroundTint();
		AddChild(backgroundRight);

		if (theme.GetDecalName() != null) {
			FSprite alarmSprite = new FSprite(theme.GetDecalName());
			AddChild(alarmSprite);
		}
		
		FSprite shadow = new FSprite("hack_shadow");
		shadow.scale = 4;
		AddChild(shadow);

		if (isUsingBattery) {
			wiresSprite = new FSprite("wires");
		} else {
			wiresSprite = new FSprite("wires_connected_to_mains");
		}
		wiresSprite.x = -200;
		wiresSprite.y = 120;
		AddChild(wiresSprite);

		wiresExitSprite = new FSprite("wires_exit");
		wiresExitSprite.x = 180;
		wiresExitSprite.y = -140;
		AddChild(wiresExitSprite);

		// The pause button is created here but added to the display only when play starts.
		_pauseResumeButton = new ChangeColorButton("pause", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_pauseResumeButton.x = 200;
		_pauseResumeButton.y = 40;
		// Scaling by 80 over the source width makes the button 80 units wide whatever the texture
		// size.
		_pauseResumeButton.scale = 80 / _pauseResumeButton.backgroundSprite.element.sourceSize.x;
		_pauseResumeButton.SignalRelease += HandlePauseResumeButtonRelease;

		_helpButton = new ChangeColorButton("help", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_helpButton.x = 200;
		_helpButton.y = 40;
		_helpButton.scale = 80 / _helpButton.backgroundSprite.element.sourceSize.x;
		_helpButton.SignalRelease += HandleHelpButtonRelease;
		AddChild(_helpButton);

		if (isUsingBattery) {
			battery = new FSprite("hack_battery");
			battery.x = -200;
			battery.y = 0;
			battery.isVisible = false;
			AddChild(battery);
		}

		// With a battery the power bar sits by the battery and stays hidden until play. On mains
		// it is rotated 90 degrees and shown empty from the start.
		batteryPowerBar = new SmoothProgressBarFContainer("power_", 12);
		if (isUsingBattery) {
			batteryPowerBar.x = -182;
			batteryPowerBar.y = -21;
			batteryPowerBar.isVisible = false;
		} else {
			batteryPowerBar.x = -200;
			batteryPowerBar.y = 60;
			batteryPowerBar.rotation = 90;
		}
		batteryPowerBar.SetProportion(0);
		AddChild(batteryPowerBar);

		HackTile[,] hackTiles = board.GetTiles();
		for (int x = 0; x < 8; x ++) {
			for (int y = 0; y < 8; y ++) {
				// Cells are 40 units wide with the grid centred: column 0 is at x −140 and column
				// 7 at 140, while row 0 is at y 140 (the top) and row 7 at −140.
				float buttonX = 80 + (x * 40) + 20 - 240;
				float buttonY = 320 - (y * 40) - 20 - 160;
				
				string buttonNormalElementName = GetHackTileButtonNormal(hackTiles[x, y]);
				string buttonActiveElementName = GetHackTileButtonActive(hackTiles[x, y]);
				tileButtons[x, y] = new ChangeElementButton(buttonNormalElementName, buttonActiveElementName);
				tileButtons[x, y].x = buttonX;
				tileButtons[x, y].y = buttonY;
				tileButtons[x, y].SignalRelease += HandleTileButtonRelease;
				AddChild(tileButtons[x, y]);
			}
		}
		
		cover = new FSprite(theme.GetCoverName());
		cover.color = theme.GetCoverTint();
		if (theme.IsCoverFlipped()) {
			cover.rotation = 180;
		}
		AddChild(cover);
		
		redLedUnlitSprite = new FSprite("red_led_unlit");
		redLedUnlitSprite.x = 200;
		redLedUnlitSprite.y = -60;
		AddChild(redLedUnlitSprite);
		
		redLedSprite = new FSprite("red_led");
		redLedSprite.x = 200;
		redLedSprite.y = -60;
		AddChild(redLedSprite);
		
		greenLedSprite = new FSprite("green_led_unlit");
		greenLedSprite.x = 200;
		greenLedSprite.y = -20;
		AddChild(greenLedSprite);
		
		// The lightning overlay is stretched to fill the 480×320 pagelet.
		lightningSprite = new FSprite("lightning");
		lightningSprite.scaleX = 480 / lightningSprite.element.sourceSize.x;
		lightningSprite.scaleY = 320 / lightningSprite.element.sourceSize.y;
		lightningSprite.isVisible = false;
		AddChild(lightningSprite);
		
		_minMaxButton = new ChangeColorButton("maximize", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_minMaxButton.x = 200;
		_minMaxButton.y = 120;
		_minMaxButton.scale = 80 / _minMaxButton.backgroundSprite.element.sourceSize.x;
		_minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_minMaxButton);
		
		startButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
		startButton.scale = 0.7f;
		startButton.SignalRelease += HandleStartButtonSignalRelease;
		AddChild(startButton);
		
		startLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, "Tap to start");
		startLabel.scale = 0.7f;
		startLabel.color = UIConstants.HACK_STYLE.textColor;
		AddChild(startLabel);
	}
	
	protected void HandleStartButtonSignalRelease (Button button)
	{
		SetState(STATE_PLAYING);
	}
	
	protected void HandleGameOverButtonSignalRelease (Button button)
	{
		// HandleUpdate reports the finished state only once the pagelet is not maximized, so a
		// maximized pagelet is asked to minimize here.
		SetState(STATE_FINISHED);
		_minMaxButton.RemoveFromContainer();
		if (_maximized) {
			RequestMinimize();
		}
		
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("scale", 0, false);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		
		// Both tweens share one config, shrinking the button and label to nothing over a quarter
		// second.
		Go.to(gameOverButton, 0.25f, tweenConfig);
		Go.to(gameOverLabel, 0.25f, tweenConfig);
	}
	
	protected void HandleSkipButtonRelease (Button button)
	{
		// Skipping counts as a win and then finishes the same way as the game-over button.
		playerWon = true;
		SetState(STATE_FINISHED);
		_minMaxButton.RemoveFromContainer();
		if (_maximized) {
			RequestMinimize();
		}
		
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("scale", 0, false);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		
		Go.to(skipButton, 0.25f, tweenConfig);
		Go.to(skipLabel, 0.25f, tweenConfig);
	}
	
	protected void HandlePauseResumeButtonRelease (Button button)
	{
		// Pausing is possible only during play. The overlay dims the whole pagelet and is removed
		// again on resume.
		if (state == STATE_PLAYING) {
			SetPaused(!_paused);
			if (_paused) {
				theme.Pause();
				
				pausedHidingSprite = new FSprite("dialog_layer_background");
				pausedHidingSprite.alpha = 0.75f;
				pausedHidingSprite.scale = 160f;
				AddChild(pausedHidingSprite);
				
				pausedLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, "Paused");
				pausedLabel.scale = 0.4f;
				pausedLabel.color = Color.white;
				AddChild(pausedLabel);
			} else {
				theme.Resume();
				
				if (pausedHidingSprite != null) {
					pausedHidingSprite.RemoveFromContainer();
				}
				if (pausedLabel != null) {
					pausedLabel.RemoveFromContainer();
				}
			}
		}
	}
	
	protected void HandleMinMaxButtonRelease (Button button)
	{
		_minMaxButton.isEnabled = false;
		if (!_maximized) {
			RequestMaximize();
		} else {
			RequestMinimize();
		}
	}
	
	protected void HandleHelpButtonRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.HACK_HELP);
	}
	
	protected string GetHackTileButtonNormal(HackTile hackTile)
	{
		string elementName = null;
		// Maps type and alignment to a texture name. Straight tiles have only NORTH and EAST
		// forms, and any other combination gives null.
		switch (hackTile.type) {
			case HackTile.TYPE_CROSSOVER:
				elementName = "crossover";
				break;
			case HackTile.TYPE_EL:
				switch (hackTile.alignment) {
					case HackTile.NORTH:
						elementName = "top_right";
						break;
					case HackTile.EAST:
						elementName = "bottom_right";
						break;
					case HackTile.SOUTH:
						elementName = "bottom_left";
						break;
					case HackTile.WEST:
						elementName = "top_left";
						break;
				}
				break;
			case HackTile.TYPE_STRAIGHT:
				switch (hackTile.alignment) {
					case HackTile.NORTH:
						elementName = "top_bottom";
						break;
					case HackTile.EAST:
						elementName = "left_right";
						break;
				}
				break;
		}
		return elementName;
	}
	
	protected string GetHackTileButtonActive(HackTile hackTile)
	{
		string elementName = null;
		// Uses the same mapping as GetHackTileButtonNormal, but with the _active textures.
		switch (hackTile.type) {
			case HackTile.TYPE_CROSSOVER:
				elementName = "crossover_active";
				break;
			case HackTile.TYPE_EL:
				switch (hackTile.alignment) {
					case HackTile.NORTH:
						elementName = "top_right_active";
						break;
					case HackTile.EAST:
						elementName = "bottom_right_active";
						break;
					case HackTile.SOUTH:
						elementName = "bottom_left_active";
						break;
					case HackTile.WEST:
						elementName = "top_left_active";
						break;
				}
				break;
			case HackTile.TYPE_STRAIGHT:
				switch (hackTile.alignment) {
					case HackTile.NORTH:
						elementName = "top_bottom_active";
						break;
					case HackTile.EAST:
						elementName = "left_right_active";
						break;
				}
				break;
		}
		return elementName;
	}
	
	protected void HandleTileButtonRelease (Button button)
	{
		if (_paused) {
			return;
		}
		
		if (state != STATE_PLAYING) {
			return;
		}
		
		int x = 0;
		int y = 0;
		bool found = false;
		// Finds the grid position by comparing references; both loops break on a match, so x and y
		// keep its indices.
		for (x = 0; x < 8; x ++) {
			for (y = 0; y < 8; y ++) {
				if (button == tileButtons[x, y]) {
					found = true;
					break;
				}
			}
			if (found) {
				break;
			}
		}
		
		HackTile hackTile = board.GetTile(x, y);
		// Crossover tiles cannot rotate, so tapping them changes nothing.
		if (hackTile.type != HackTile.TYPE_CROSSOVER) {
			// Rotate the tile
			board.RotateTile(x, y);
			tileButtons[x, y].SetElements(GetHackTileButtonNormal(hackTile), GetHackTileButtonActive(hackTile));
			
			// Update the wires
			RemoveLiveWireSprites();
			AddLiveWireSprites();
			
			// Check if won
			if (board.IsSolved()) {
				SetState(STATE_GAME_OVER);
			}
		}
	}
	
	protected void RemoveLiveWireSprites ()
	{
		for (int i = 0; i < liveWireList.Count; i ++) {
			liveWireList[i].RemoveFromContainer();
		}
		liveWireList.Clear();
	}
	
	protected void AddLiveWireSprites ()
	{
		// The fixed feed wires are always lit, drawn along the battery leads or the mains cable
		// depending on the power source.
		if (isUsingBattery) {
			FSprite sprite = new FSprite("live_wire_east");
			sprite.x = -180;
			sprite.y = 140;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			sprite = new FSprite("live_wire_north");
			sprite.x = -200;
			sprite.y = 120;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			sprite = new FSprite("live_wire_north");
			sprite.x = -200;
			sprite.y = 98;
			liveWireList.Add(sprite);
			AddChild(sprite);
		} else {
			FSprite sprite = new FSprite("live_wire_east");
			sprite.x = -183;
			sprite.y = 140;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			sprite = new FSprite("live_wire_east");
			sprite.x = -206;
			sprite.y = 140;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			sprite = new FSprite("live_wire_east");
			sprite.x = -206;
			sprite.y = 100;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			sprite = new FSprite("live_wire_north");
			sprite.x = -226;
			sprite.y = 120;
			liveWireList.Add(sprite);
			AddChild(sprite);
		}
		
		List<HackTile> connectedPath = board.GetCurrentConnectedPathList();
		// A non-empty path gets an entry segment at x −160, the left edge of the top-left cell.
		if (connectedPath.Count > 0) {
			FSprite sprite = new FSprite("live_wire_east");
			sprite.x = -160;
			sprite.y = 140;
			liveWireList.Add(sprite);
			AddChild(sprite);
			
			if (connectedPath.Count > 1) {
				for (int i = 0; i < connectedPath.Count - 1; i ++) {
					HackTile hackTile1 = connectedPath[i];
					HackTile hackTile2 = connectedPath[i + 1];
					// Each segment sits halfway between two linked cells' centres. From (0,0) to
					// (1,0), dx is 20, so the sprite goes at (−120, 140), the boundary between
					// them. dy is negated because rows grow downward while screen y grows upward.
					float dx = (hackTile2.x - hackTile1.x) * 20;
					float dy = -(hackTile2.y - hackTile1.y) * 20;
					float x = -140 + (hackTile1.x * 40) + dx;
					float y = 140 - (hackTile1.y * 40) + dy;
					
					string elementName = "live_wire_east";
					// Cells in different rows are joined by a vertical piece; otherwise the piece
					// is horizontal.
					if (hackTile1.y != hackTile2.y) {
						elementName = "live_wire_north";
					}
					sprite = new FSprite(elementName);
					sprite.x = x;
					sprite.y = y;
					liveWireList.Add(sprite);
					AddChild(sprite);
				}
			}
		}
		
		// A solved board adds the exit segment at (160, −140), the right edge of the bottom-right
		// cell.
		if (board.IsSolved()) {
			FSprite sprite = new FSprite("live_wire_east");
			sprite.x = 160;
			sprite.y = -140;
			liveWireList.Add(sprite);
			AddChild(sprite);
		}
	}
	
	protected void SparkleLiveWires (float seconds)
	{
		liveWireSparkleCountdown -= seconds;
		if (liveWireSparkleCountdown < 0) {
			// Adding 0.1 instead of resetting keeps the 0.1-second cadence when a frame
			// overshoots. Each wire then has an even chance of taking a new alpha between 0.6 and
			// 1.
			liveWireSparkleCountdown += 0.1f;
			for (int i = 0; i < liveWireList.Count; i ++) {
				int dark = UnityEngine.Random.Range(0, 2);
				if (dark == 0) {
					liveWireList[i].alpha = UnityEngine.Random.Range(0.6f, 1f);
				}
			}
		}
	}
	
	protected void RemoveCover (AbstractGoTween tween)
	{
		// Called as the completion callback of the cover tween started in SetState.
		cover.RemoveFromContainer();
	}
	
	//
	// Single touchable interface
	//
	
	public virtual bool HandleSingleTouchBegan (FTouch touch)
	{
		// Invisible or off-stage pagelets take no touches; otherwise any touch inside touchRect is
		// claimed by returning true.
		if (!isVisible || _stage == null) {
			return false;
		}
		
		Vector2 localTouchPos = GlobalToLocal(touch.position);
		if (touchRect.Contains(localTouchPos)) {
			return true;
		}
		
		return false;
	}
	
	public virtual void HandleSingleTouchMoved (FTouch touch)
	{
	}
	
	public virtual void HandleSingleTouchEnded (FTouch touch)
	{
	}
	
	public virtual void HandleSingleTouchCanceled (FTouch touch)
	{
	}
	
}

/// <summary>
/// Represents one board cell: column x, row y, a TYPE_ constant and a direction constant as
/// alignment.
/// </summary>
public class HackTile
{
	public const int NORTH = 0;
	public const int EAST = 1;
	public const int SOUTH = 2;
	public const int WEST = 3;
	/// <summary>
	/// Gives the step for each direction, indexed NORTH to WEST; NORTH has dy −1 because row 0 is
	/// the top row.
	/// </summary>
	public static int[] DIRECTION_DX = new int[] {0, 1, 0, -1};
	public static int[] DIRECTION_DY = new int[] {-1, 0, 1, 0};
	public const int TYPE_EL = 0;
	public const int TYPE_STRAIGHT = 1;
	public const int TYPE_CROSSOVER = 2;
	
	public int x;
	public int y;
	public int type;
	public int alignment;
	
	public HackTile ()
	{
	}
	
	public void RotateClockwise ()
	{
		// Crossovers never change. Straight tiles flip between NORTH and EAST, and elbows step
		// NORTH, EAST, SOUTH, WEST and back to NORTH.
		if (type == TYPE_CROSSOVER) {
		} else if (type == TYPE_STRAIGHT) {
			if (alignment == NORTH) {
				alignment = EAST;
			} else {
				alignment = NORTH;
			}
		} else if (type == TYPE_EL) {
			if (alignment == WEST) {
				alignment = NORTH;
			} else {
				alignment ++;
			}
		}
	}
}

/*
 * Start reads the theme, difficulty and winning piece from the config parameters, builds and fills
 * the board, and then adds the labels and buttons. Nothing moves until the start button sets
 * isStarted. HandleUpdate then runs the countdown and drains timeLeft while playing. After the
 * game-over button sets isFinished and the pagelet is no longer maximized, it sends the win or
 * lose page to the option listener. The board calls back to take the winning piece and to add time
 * for matches and special pieces. Touches that begin inside touchRect are passed to the board.
 */
using UnityEngine;

/**
 * The scavenge mini-game: after a countdown, the player swaps neighbouring
 * pieces on the board to make lines of three or more, which are removed and
 * add time, until the winning piece is found and tapped (a win) or the time
 * runs out (a loss).
 */
public class ScavengeMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface
{
	public const int BOARD_SIZE = 8;
	public const float COUNTDOWN_SECONDS = 3.0f;
	/// <summary>
	/// Only the starting time; matches and special pieces add to it, so a game can run past 60
	/// seconds.
	/// </summary>
	public const float START_SECONDS = 60.0f;
	public const float SPECIAL_PIECE_SECONDS = 5.0f;

	protected ScavengeBoard board;
	protected ScavengeTheme theme;
	protected int difficulty;
	protected ScavengeBoardPiece winningPiece;
	/// <summary>
	/// Records that GetSpecialPiece has already handed out the winning piece.
	/// </summary>
	protected bool isWinningPieceHandedOut;
	protected ScavengeGameState state;
	/// <summary>
	/// Set by the start button; until then HandleUpdate returns at once, so the countdown waits for
	/// that tap.
	/// </summary>
	protected bool isStarted;
	/// <summary>
	/// Set by the game-over button; once set, and the pagelet is minimized, HandleUpdate reports
	/// the result page.
	/// </summary>
	protected bool isFinished;
	protected bool playerWon;
	protected float stateTime;
	protected float timeLeft;

	protected Rect touchRect;
	protected Button startButton;
	protected FLabel startLabel;
	protected FLabel countdownLabel;
	protected FLabel timeLabel;
	protected Button _helpButton;
	protected Button gameOverButton;
	protected FLabel gameOverLabel;
	protected FSprite pausedHidingSprite;
	protected FLabel pausedLabel;

	public ScavengeMiniGame()
	{
		state = ScavengeGameState.startcountdown;
		// 480 by 320, centred on the local origin, the same size GetWidth and GetHeight report.
		touchRect = new Rect(-240, -160, 480, 320);
	}

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		// Touches are received only while on stage; HandleRemovedFromStage takes the registration
		// back.
		Futile.touchManager.AddSingleTouchTarget(this);
	}

	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}

	public override float GetWidth()
	{
		return 480;
	}

	public override float GetHeight()
	{
		return 320;
	}

	public override void Start()
	{
		string themeStr = null;
		// TryGetValue leaves the string null when the key is absent, and that null is passed on.
		_configParametersDictionary.TryGetValue("theme", out themeStr);
		theme = ScavengeThemes.GetTheme(themeStr);

		string diffStr = null;
		_configParametersDictionary.TryGetValue("difficulty", out diffStr);
		difficulty = MiniGameConstants.GetDifficulty(diffStr);

		string winningStr = null;
		_configParametersDictionary.TryGetValue("winning", out winningStr);
		winningPiece = ScavengeBoardPiece.GetBoardPiece(winningStr, false, true);

		// timeLeft and the board must exist before CreateAndAddChildren, which adds the board and
		// prints timeLeft in the label.
		timeLeft = START_SECONDS;
		board = new ScavengeBoard(BOARD_SIZE, this);
		board.FillSettled();
		CreateAndAddChildren();

		base.Start();
	}

	public ScavengeTheme GetTheme()
	{
		return theme;
	}

	public ScavengeGameState GetState()
	{
		return state;
	}

	public int GetDifficulty()
	{
		return difficulty;
	}

	/**
	 * The winning piece, the first time the board asks; none after that.
	 */
	public ScavengeBoardPiece GetSpecialPiece()
	{
		// A second call returns null, so this method hands the winning piece out at most once.
		if (isWinningPieceHandedOut)
		{
			return null;
		}
		isWinningPieceHandedOut = true;
		return winningPiece;
	}

	public void CollectedWinningPiece(ScavengeBoardPiece piece)
	{
		// Finding the piece ends play at once, whatever time is left.
		playerWon = true;
		SetState(ScavengeGameState.outro);
	}

	public void CollectedSpecialPiece(ScavengeBoardPiece piece)
	{
		// For example, 12.3 seconds left becomes 17.3.
		timeLeft += SPECIAL_PIECE_SECONDS;
	}

	public void PiecesMatched(int matchCount)
	{
		// The bonus grows with the match count; for example, 4 pieces with a factor of 0.5 add 2
		// seconds.
		timeLeft += matchCount * theme.GetTimeBonusFactor(difficulty);
	}

	protected void SetState(ScavengeGameState newState)
	{
		state = newState;
		// stateTime restarts so that the countdown and later states count from the change.
		stateTime = 0;

		if (state == ScavengeGameState.playing)
		{
			// When play begins, the countdown is hidden and the pause button takes the help
			// button's place at (200, 40).
			countdownLabel.isVisible = false;
			_helpButton.RemoveFromContainer();
			AddChild(_pauseResumeButton);
		}
		else if (state == ScavengeGameState.outro)
		{
			// Pausing ends with play; the game-over button and label are then created here and
			// tweened from scale 0 up to 0.7 and 0.4.
			_pauseResumeButton.RemoveFromContainer();

			gameOverButton = new ChangeColorButton("option_button_short", UIConstants.SCAVENGE_STYLE.backgroundColor, UIConstants.SCAVENGE_STYLE.backgroundPressedColor);
			gameOverButton.scale = 0;
			gameOverButton.SignalRelease += HandleGameOverButtonSignalRelease;
			AddChild(gameOverButton);

			gameOverLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, playerWon ? "You found it!" : "Time's up!");
			gameOverLabel.scale = 0;
			gameOverLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
			AddChild(gameOverLabel);

			Go.to(gameOverButton, 0.25f, new GoTweenConfig().floatProp("scale", 0.7f).setEaseType(GoEaseType.QuadOut));
			Go.to(gameOverLabel, 0.25f, new GoTweenConfig().floatProp("scale", 0.4f).setEaseType(GoEaseType.QuadOut));
		}
	}

	public override void HandleUpdate()
	{
		// While suspended, not yet started or paused, no time passes and the board is not updated.
		if (_isSuspended || !isStarted || _paused)
		{
			return;
		}
		stateTime += Time.deltaTime;
		if (state == ScavengeGameState.startcountdown)
		{
			// Shows 3, 2, 1; for example, stateTime 0.4 gives ceil(2.6) = 3, and at 3 seconds play
			// begins.
			countdownLabel.text = ((int) Mathf.Ceil(COUNTDOWN_SECONDS - stateTime)).ToString();
			if (stateTime >= COUNTDOWN_SECONDS)
			{
				SetState(ScavengeGameState.playing);
			}
		}
		else if (state == ScavengeGameState.playing)
		{
			// Only the playing state drains timeLeft; the countdown does not.
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0)
			{
				// Held at 0 so the time label never drops below zero.
				timeLeft = 0;
				playerWon = false;
				SetState(ScavengeGameState.outro);
			}
		}
		else if (isFinished && !_maximized)
		{
			// Runs outside the countdown and playing states, after the game-over tap and once
			// minimized; the return skips the label and board updates.
			optionSelectionListener.OptionSelected(playerWon ? winPageId : losePageId);
			return;
		}
		// During the outro the label and the board still update until the result is sent.
		timeLabel.text = "Time: " + Mathf.Ceil(timeLeft);
		board.HandleUpdate();
	}

	protected void CreateAndAddChildren()
	{
		AddChild(board);

		timeLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Time: " + Mathf.Ceil(timeLeft));
		timeLabel.x = -200;
		timeLabel.y = 120;
		timeLabel.scale = 0.3f;
		timeLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
		AddChild(timeLabel);

		// Created here but added only when play starts, at the same spot as the help button.
		_pauseResumeButton = new ChangeColorButton("pause", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		_pauseResumeButton.x = 200;
		_pauseResumeButton.y = 40;
		// Sets the button to 80 units wide whatever its source width; a source 160 wide gives 0.5.
		_pauseResumeButton.scale = 80 / _pauseResumeButton.backgroundSprite.element.sourceSize.x;
		_pauseResumeButton.SignalRelease += HandlePauseResumeButtonRelease;

		_helpButton = new ChangeColorButton("help", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		_helpButton.x = 200;
		_helpButton.y = 40;
		_helpButton.scale = 80 / _helpButton.backgroundSprite.element.sourceSize.x;
		_helpButton.SignalRelease += HandleHelpButtonRelease;
		AddChild(_helpButton);

		_minMaxButton = new ChangeColorButton("maximize", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		_minMaxButton.x = 200;
		_minMaxButton.y = 120;
		_minMaxButton.scale = 80 / _minMaxButton.backgroundSprite.element.sourceSize.x;
		_minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_minMaxButton);

		// Left empty until the countdown in HandleUpdate fills it.
		countdownLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "");
		countdownLabel.scale = 1.0f;
		countdownLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
		AddChild(countdownLabel);

		startButton = new ChangeColorButton("option_button_short", UIConstants.SCAVENGE_STYLE.backgroundColor, UIConstants.SCAVENGE_STYLE.backgroundPressedColor);
		startButton.scale = 0.7f;
		startButton.SignalRelease += HandleStartButtonSignalRelease;
		AddChild(startButton);

		startLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Tap to start");
		startLabel.scale = 0.7f;
		startLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
		AddChild(startLabel);
	}

	protected void HandleStartButtonSignalRelease(Button button)
	{
		// The countdown begins on the next HandleUpdate.
		isStarted = true;
		startButton.RemoveFromContainer();
		startLabel.RemoveFromContainer();
	}

	protected void HandleGameOverButtonSignalRelease(Button button)
	{
		isFinished = true;
		// With the min/max button gone, there is no way to maximize again. A maximized game asks
		// to be minimized, because HandleUpdate reports only when it is not maximized.
		_minMaxButton.RemoveFromContainer();
		if (_maximized)
		{
			RequestMinimize();
		}
		GoTweenConfig tweenConfig = new GoTweenConfig();
		// One config shrinks both the button and the label to scale 0 over 0.25 seconds.
		tweenConfig.floatProp("scale", 0);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		Go.to(gameOverButton, 0.25f, tweenConfig);
		Go.to(gameOverLabel, 0.25f, tweenConfig);
	}

	protected void HandlePauseResumeButtonRelease(Button button)
	{
		// Taps outside the playing state are ignored, so a pause cannot start during the countdown
		// or the outro.
		if (state != ScavengeGameState.playing)
		{
			return;
		}
		SetPaused(!_paused);
		if (_paused)
		{
			board.Pause();
			pausedHidingSprite = new FSprite("dialog_layer_background");
			pausedHidingSprite.alpha = 0.75f;
			// The overlay is 320 by 320 at 75% opacity; the Paused label, added after it, draws on
			// top.
			pausedHidingSprite.scaleX = 320 / pausedHidingSprite.element.sourceSize.x;
			pausedHidingSprite.scaleY = 320 / pausedHidingSprite.element.sourceSize.y;
			AddChild(pausedHidingSprite);
			pausedLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Paused");
			pausedLabel.scale = 0.4f;
			pausedLabel.color = Color.white;
			AddChild(pausedLabel);
		}
		else
		{
			board.Resume();
			// Removes the overlay and label made by the matching pause.
			pausedHidingSprite.RemoveFromContainer();
			pausedLabel.RemoveFromContainer();
		}
	}

	protected void HandleMinMaxButtonRelease(Button button)
	{
		// Disabled as soon as one request is made.
		_minMaxButton.isEnabled = false;
		if (!_maximized)
		{
			RequestMaximize();
		}
		else
		{
			RequestMinimize();
		}
	}

	protected void HandleHelpButtonRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SCAVENGE_HELP);
	}

	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// A hidden or off-stage game claims no touch.
		if (!isVisible || _stage == null)
		{
			return false;
		}
		// Only a touch that begins inside touchRect is claimed; its moves and its end then reach
		// the board with no bounds check.
		if (touchRect.Contains(GlobalToLocal(touch.position)))
		{
			board.HandleTouch(touch);
			return true;
		}
		return false;
	}

	public virtual void HandleSingleTouchMoved(FTouch touch)
	{
		board.HandleTouch(touch);
	}

	public virtual void HandleSingleTouchEnded(FTouch touch)
	{
		board.HandleTouch(touch);
	}

	/// <summary>
	/// A canceled touch is not passed to the board.
	/// </summary>
	public virtual void HandleSingleTouchCanceled(FTouch touch)
	{
	}
}

/// <summary>
/// Runs a turn-based card fight as a state machine. Start reads the config parameters, then either
/// loads a scripted fight or builds a random practice fight, hooks up the player's card buttons,
/// builds the display layers and waits for the start button. From STARTING_GAME, HandleUpdate
/// advances one state per frame where no input is needed: it starts a round, lets the attacker and
/// then the defender pick a card, and resolves the round's event list at a rate of one event per
/// half second. SetState does the one-off work for the state being entered and resets the per-state
/// timer, while button handlers move the game out of the states that wait for the player. Messages
/// wait in a queue and UpdateMessages scrolls them in every frame. Once the fight is over and the
/// game-over button is pressed, FINISHED reports the win or lose page whenever the pagelet is not
/// maximized.
/// </summary>
public class FightingMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface
{
	// Message constants
	protected const float MESSAGE_X = 5.0f;
	/// <summary>
	/// A newly shown message enters at y -140, which is 10 units below the -130 scroll threshold.
	/// Each later pending message therefore first scrolls the column up by 10 units before it
	/// appears: at 30 units per second that takes about a third of a second.
	/// </summary>
	protected const float MESSAGE_Y = -140.0f;
	protected const float MESSAGE_LABEL_SCALE = 0.18f;
	protected const float MESSAGE_SCROLL_PER_SECOND = 30.0f;
	protected const float MESSAGE_SCROLL_LINE_HEIGHT = 10.0f;
	/// <summary>
	/// When a scroll starts with this many or more messages on display, the oldest one (the last in
	/// the list, highest on screen) is removed first.
	/// </summary>
	protected const int MAX_MESSAGES = 10;
	/// <summary>
	/// RESOLVING_ROUND applies at most one round event per frame, each time the accumulated time
	/// reaches this interval.
	/// </summary>
	protected const float ROUND_EVENT_PROCESSING_INTERVAL = 0.5f;
	/// <summary>
	/// Length of the round-complete button's bounce-in tweens, and also the delay before its corner
	/// sprite starts pulsing.
	/// </summary>
	protected const float ROUND_OVER_PAUSE = 1.0f;
	/// <summary>
	/// Added once to the player's body points when the bandage button is pressed after a won fight.
	/// </summary>
	protected const int BANDAGE_HEAL_AMOUNT = 15;
	
	protected readonly UnityEngine.Color PLAYER_MESSAGE_COLOR = new UnityEngine.Color(0.1f, 0.1f, 1f, 1f);
	protected readonly UnityEngine.Color OPPONENT_MESSAGE_COLOUR = new UnityEngine.Color(1f, 0.1f, 0.1f, 1f);
	protected readonly UnityEngine.Color NEUTRAL_MESSAGE_COLOR = UIConstants.DEFAULT_TEXT_COLOR;
	
	/// <summary>
	/// Sprite element names; each damage popup picks one at random.
	/// </summary>
	protected readonly string[] BLOOD_SPLATS = new string[]{"blood1", "blood2", "blood3", "blood4"};	
	
	/// <summary>
	/// Shared by both health bars and filled in once by the static constructor below.
	/// </summary>
	protected static Style HEALTH_BAR_STYLE;
	
	/// <summary>
	/// Builds the health bar style before any instance exists, so every
	/// StretchProgressBarFContainer created in STARTING_GAME gets the same white tint and bar
	/// element.
	/// </summary>
	static FightingMiniGame ()
	{
		HEALTH_BAR_STYLE = new Style();
		HEALTH_BAR_STYLE.color = UnityEngine.Color.white;
		HEALTH_BAR_STYLE.sliderBarElementName = "fight_health_bar";
	}
	
	/// <summary>
	/// SetState returns early when asked for the current state, so the entry work for a state runs
	/// only on a real change.
	/// </summary>
	protected FightingMiniGameState _state;
	
	/// <summary>
	/// Seconds since the last state change. SetState resets it, and only ROUND_OVER reads it, to
	/// time the pulsing corner.
	/// </summary>
	protected float _stateElapsedTime;
	
	/// <summary>
	/// Decided in FIGHT_OVER from the player's remaining body points, or forced true by the skip
	/// handler. FINISHED uses it to choose winPageId or losePageId.
	/// </summary>
	protected bool _playerWon;
	
	protected EighthContinentFight _fight;
	
	/// <summary>
	/// Toggled each time STARTING_ROUND is entered. It starts false, so the first round flips it to
	/// true and the player attacks first, after which the roles alternate.
	/// </summary>
	protected bool _isPlayerAttackerThisRound;
	
	/// <summary>
	/// Set by SubmitPlayerCard and cleared when the next round starts. ROUND_OVER and
	/// RESOLVING_ROUND assume it is non-null.
	/// </summary>
	protected EighthContinentCard _playersSelectedCard;
	
	/// <summary>
	/// Set by the opponent AI on entering OPPONENT_CHOOSING_CARD and cleared when the next round
	/// starts.
	/// </summary>
	protected EighthContinentCard _opponentsSelectedCard;
		
	protected Round _currentRound;
	
	/// <summary>
	/// Events for the round in progress. HandleUpdate removes them from the front one at a time.
	/// </summary>
	protected System.Collections.Generic.List<RoundEvent> _currentRoundEventList;
	
	/// <summary>
	/// Time carried toward the next event. After each event it is reduced by the interval rather
	/// than zeroed, so leftover time is kept.
	/// </summary>
	protected float _timedEventProcessingElapsed;
	
	/// <summary>
	/// A 480 by 320 area centred on the origin, matching GetWidth and GetHeight. Touches that start
	/// inside it are claimed by this pagelet.
	/// </summary>
	protected UnityEngine.Rect touchRect = new UnityEngine.Rect(-240.0f, -160.0f, 480.0f, 320.0f);
	
	/// <summary>
	/// Final resting place of the player's played card. The opponent's card rests 140 units to its
	/// right.
	/// </summary>
	protected UnityEngine.Vector2 playerCardPos = new UnityEngine.Vector2(-20.0f, 50.0f);
	
	protected UnityEngine.Vector2 opponentCardPos = new UnityEngine.Vector2(120.0f, 50.0f);

	/// <summary>
	/// CreateAndAddChildren adds the layers in this order: health bars, then messages, then cards,
	/// then feedback popups. That order sets draw order, so popups appear above the cards.
	/// </summary>
	protected FContainer _healthBarLayer;
	
	protected FContainer _messageLayer;
	
	protected FContainer _cardLayer;
	
	/// <summary>
	/// The player's card fan. It is created once and added to the card layer only while the player
	/// is choosing.
	/// </summary>
	protected DeckSizedFContainer _deckSizedFContainer;
	
	/// <summary>
	/// Tick button that confirms the highlighted card. It sits in the card layer only during
	/// PLAYER_CHOOSING_CARD.
	/// </summary>
	protected Button _playerSelectCardButton;
	
	protected Button _roundCompleteButton;
	
	protected FSprite _roundCompleteButtonCorner;
	
	/// <summary>
	/// Created in STARTING_GAME. UpdatePlayerHealthBar dereferences it, so no health update may
	/// happen before that state.
	/// </summary>
	protected StretchProgressBarFContainer playerHealthBar;
	
	/// <summary>
	/// Replaced with a new label on every health update. The previous one is removed from its
	/// container first.
	/// </summary>
	protected FLabel playerHealthCountLabel;
	
	protected StretchProgressBarFContainer opponentHealthBar;
	
	protected FLabel opponentHealthCountLabel;
	
	protected FContainer _feedbackPopupLayer;
	
	/// <summary>
	/// Incremented before each popup is created, so the first popup gets id 1. The value serves
	/// both as the tween chain id and as the key into feedbackPopupDictionary.
	/// </summary>
	protected int feedbackPopupTweenId;
	
	/// <summary>
	/// Maps a popup's id to its container so the fade-out callback can remove the right container
	/// from the display.
	/// </summary>
	protected System.Collections.Generic.Dictionary<int, FContainer> feedbackPopupDictionary = new System.Collections.Generic.Dictionary<int, FContainer>();

	protected Button _helpButton;
	
	protected Button startButton;
	
	protected FLabel startLabel;
	
	protected FContainer _bandageButtonContainer;
	
	/// <summary>
	/// In story mode this defaults to true unless the "bandaging" parameter is exactly "false".
	/// Practice mode always sets it false.
	/// </summary>
	protected bool _isBandagingAllowed;
	
	/// <summary>
	/// Set on the first bandage press, so later presses do nothing.
	/// </summary>
	protected bool _isBandaged;
	
	protected Button gameOverButton;
	
	protected FLabel gameOverLabel;
	
	protected Button skipButton;
	
	protected FLabel skipLabel;
	
	/// <summary>
	/// Messages on screen. Index 0 is the newest and lowest; higher indexes sit further up the
	/// screen.
	/// </summary>
	protected System.Collections.Generic.List<FContainer> displayedMessageContainers = new System.Collections.Generic.List<FContainer>();
	
	/// <summary>
	/// Kept in step with displayedMessageContainers: an age of 0 is inserted at index 0 whenever a
	/// message is displayed.
	/// </summary>
	protected System.Collections.Generic.List<float> displayedMessageLabelAges = new System.Collections.Generic.List<float>();
	
	/// <summary>
	/// A first-in, first-out queue of built but not yet shown messages. AddMessage appends to it
	/// and UpdateMessages takes from the front.
	/// </summary>
	protected System.Collections.Generic.List<FContainer> pendingMessageContainers = new System.Collections.Generic.List<FContainer>();
	
	protected bool _practiceMode;
	
	/// <summary>
	/// Loaded from preferences under "fightPracticeStats" in practice mode. Its lists are indexed
	/// by _difficulty.
	/// </summary>
	protected MiniGamePracticeStats _stats;
	
	protected int _difficulty;
	
	/// <summary>
	/// Stays -1 until STARTING_GAME starts the fight music. Stop passes it to StopLoop.
	/// </summary>
	protected int _musicLoopId = -1;

	public EighthContinentFight fight
	{
		get 
		{
			return _fight;
		}
		set 
		{
			_fight = value;
		}
	}
	
	/// <summary>
	/// Performs the entry work for the requested state, then records it and resets the state timer.
	/// It is called both from HandleUpdate and from the button handlers, and only the entered
	/// state's branch runs.
	/// </summary>
	public void SetState (FightingMiniGameState state)
	{
		if (state == _state)
		{
			return;
		}
		
		// Some states require something to be done on their first occurrence.
		if (state == FightingMiniGameState.STARTING_GAME)
		{
			// Story fights start from the body points saved in the current bookmark. Practice mode
			// overwrites them just below.
			fight.player.bodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
			
			// Practice mode means a fixed player body points.
			if (_practiceMode)
			{
				fight.player.bodyPoints = 50;
				fight.player.maxBodyPoints = 50;
			}
			
			// Both bars are rotated close to vertical (-86 and -96 degrees) and sit in the
			// bottom-left and right corners. The "health_vial" frames drawn after them overlay the
			// bars with slight offsets.
			playerHealthBar = new StretchProgressBarFContainer(116.0f, HEALTH_BAR_STYLE);
			playerHealthBar.x = -200.0f;
			playerHealthBar.y = -118.0f;
			playerHealthBar.scale = 0.25f;
			playerHealthBar.rotation = -86.0f;
			_healthBarLayer.AddChild(playerHealthBar);
			
			opponentHealthBar = new StretchProgressBarFContainer(116.0f, HEALTH_BAR_STYLE);
			opponentHealthBar.x = 210.0f;
			opponentHealthBar.y = 5.0f;
			opponentHealthBar.scale = 0.25f;
			opponentHealthBar.rotation = -96.0f;
			_healthBarLayer.AddChild(opponentHealthBar);
			
			FSprite playerHealthBarFrame = new FSprite("health_vial");
			playerHealthBarFrame.x = -200.0f;
			playerHealthBarFrame.y = -113.0f;
			playerHealthBarFrame.scale = 0.25f;
			playerHealthBarFrame.rotation = 4.0f;
			_healthBarLayer.AddChild(playerHealthBarFrame);
			
			FSprite opponentHealthBarFrame = new FSprite("health_vial");
			opponentHealthBarFrame.x = 210.0f;
			opponentHealthBarFrame.y = 10.0f;
			opponentHealthBarFrame.scale = 0.25f;
			opponentHealthBarFrame.rotation = -6.0f;
			_healthBarLayer.AddChild(opponentHealthBarFrame);
			
			// These calls must come after the bars are built, because both methods read the bar's
			// position and call SetProportion on it.
			UpdatePlayerHealthBar();
			UpdateOpponentHealthBar();
			
			// Marks the bookmark as mid-fight. HandleGameOverButtonRelease clears the flag.
			EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress = true;

			AddMessage(fight.player.name + " versus " + fight.opponent.name);

			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoops(true, 3.0f);
			// The loop id is kept so Stop can end this particular loop later.
			_musicLoopId = EighthContinentBehaviour.INSTANCE.soundPlayer.StartLoop("sounds/music/Sample_Game_Music_(Game_Music_3)", true, 4.0f);
		}
		else if (state == FightingMiniGameState.STARTING_ROUND)
		{	
			// A card played last round is still attached to the card layer or to this pagelet.
			// Detaching it lets the deck fan or the opponent's layout attach it again.
			if (_playersSelectedCard != null)
			{
				// If the selected cards survived last round they need to start following the container again.
				_playersSelectedCard.container.RemoveFromContainer();
				_playersSelectedCard = null;
			}
			
			if (_opponentsSelectedCard != null)
			{
				// Same.
				_opponentsSelectedCard.container.RemoveFromContainer();
				_opponentsSelectedCard = null;
			}
			
			// Need to clean up stuff from the last round and toggle attacker.
			_isPlayerAttackerThisRound = !_isPlayerAttackerThisRound;
		}
		else if (state == FightingMiniGameState.OPPONENT_CHOOSING_CARD)
		{
			// When the player attacks, the player's card is already chosen, so the AI picks a
			// defence knowing it. When the opponent attacks, the AI chooses first and gets no
			// player card.
			if (_isPlayerAttackerThisRound)
			{
				_opponentsSelectedCard = (EighthContinentCard)fight.opponentAI.SelectDefendingCard(fight.opponent, fight.player, _playersSelectedCard);
			}
			else
			{
				_opponentsSelectedCard = (EighthContinentCard)fight.opponentAI.SelectAttackingCard(fight.opponent, fight.player);
			}

			AddMessage(fight.opponent.shortName + " chooses: '" + _opponentsSelectedCard.name + "'", OPPONENT_MESSAGE_COLOUR);
			
			// The card starts invisible and at zero scale at the top-right corner (240, 160). It
			// tweens over 0.6 s to opponentCardPos, ending at the same scale as the player's
			// played card. Its start rotation (-20 to 20) and end rotation (350 to 370) make it
			// spin roughly one full turn on the way.
			_opponentsSelectedCard.container.x = 240.0f;
			_opponentsSelectedCard.container.y = 160.0f;
			_opponentsSelectedCard.container.scale = 0.0f;
			_opponentsSelectedCard.container.alpha = 0.0f;
			_opponentsSelectedCard.container.rotation = UnityEngine.Random.Range(-20.0f, 20.0f);
			_cardLayer.AddChild(_opponentsSelectedCard.container);
			
			GoTweenConfig tweenConfig2 = new GoTweenConfig();
			tweenConfig2.floatProp("x", opponentCardPos.x);
			tweenConfig2.floatProp("y", opponentCardPos.y);
			tweenConfig2.floatProp("scale", 0.53333336f);
			tweenConfig2.floatProp("alpha", 1.0f);
			tweenConfig2.floatProp("rotation", UnityEngine.Random.Range(350.0f, 370.0f));
			tweenConfig2.setEaseType(GoEaseType.QuadOut);
			Go.to(_opponentsSelectedCard.container, 0.6f, tweenConfig2);
		}
		else if (state == FightingMiniGameState.PLAYER_CHOOSING_CARD)
		{			
			// The fan is laid out again and the first card is highlighted before the fan and the
			// tick button are shown, so a tick press right away submits card 0.
			_deckSizedFContainer.ArrangeCardFan();
			_deckSizedFContainer.SelectCard(0);
			_cardLayer.AddChild(_deckSizedFContainer);
			_cardLayer.AddChild(_playerSelectCardButton);
		}


		else if (state == FightingMiniGameState.RESOLVING_ROUND)
		{			
			// The attacker's sound plays at once and the defender's is delayed by 0.4 s. Cards
			// with a null sound id play nothing.
			if (_playersSelectedCard.attackSoundEffectResourceId != null)
			{
				if (_isPlayerAttackerThisRound)
				{	
					_soundPlayer.Play(_playersSelectedCard.attackSoundEffectResourceId, 1.0f);
				}
				else
				{
					_soundPlayer.PlayDelayed(_playersSelectedCard.attackSoundEffectResourceId, 0.4f, 1.0f);
				}
			}
			
			if (_opponentsSelectedCard.attackSoundEffectResourceId != null)
			{
				if (_isPlayerAttackerThisRound)
				{	
					_soundPlayer.PlayDelayed(_opponentsSelectedCard.attackSoundEffectResourceId, 0.4f, 1.0f);
				}
				else
				{
					_soundPlayer.Play(_opponentsSelectedCard.attackSoundEffectResourceId, 1.0f);
				}
			}
			
			// Round takes the attacking card first and the defending card second, so the argument
			// order follows whoever attacks this round.
			if (_isPlayerAttackerThisRound)
			{
				_currentRound = new Round(_playersSelectedCard, _opponentsSelectedCard);
			}
			else
			{
				_currentRound = new Round(_opponentsSelectedCard, _playersSelectedCard);
			}
			
			_currentRoundEventList = _currentRound.GetRoundEventList();
			
			// The accumulator starts at zero, so the first event appears about 0.5 s after
			// resolution begins.
			_timedEventProcessingElapsed = 0.0f;
		}
		else if (state == FightingMiniGameState.ROUND_OVER)
		{
			AddMessage("Round complete.");
			
			// The corner and the tick button grow from nothing over ROUND_OVER_PAUSE with a
			// bounce. Both target scales divide by the tick button's source width: with a
			// 140-pixel-wide source, the button ends at scale 0.5 (70 units wide) and the corner
			// at 3.0.
			_cardLayer.AddChild(_roundCompleteButtonCorner);
			_roundCompleteButtonCorner.scale = 0.0f;
			_roundCompleteButtonCorner.alpha = 0.0f;
			GoTweenConfig buttonCornerTweenConfig = new GoTweenConfig();
			buttonCornerTweenConfig.floatProp("scale", 420.0f / _roundCompleteButton.backgroundSprite.element.sourceSize.x);
			buttonCornerTweenConfig.floatProp("alpha", 0.6f);
			buttonCornerTweenConfig.setEaseType(GoEaseType.BounceOut);
			Go.to(_roundCompleteButtonCorner, ROUND_OVER_PAUSE, buttonCornerTweenConfig);
			
			_cardLayer.AddChild(_roundCompleteButton);
			_roundCompleteButton.scale = 0.0f;
			_roundCompleteButton.alpha = 0.0f;
			GoTweenConfig buttonTweenConfig = new GoTweenConfig();
			buttonTweenConfig.floatProp("scale", 70.0f / _roundCompleteButton.backgroundSprite.element.sourceSize.x);
			buttonTweenConfig.floatProp("alpha", 1.0f);
			buttonTweenConfig.setEaseType(GoEaseType.BounceOut);
			Go.to(_roundCompleteButton, ROUND_OVER_PAUSE, buttonTweenConfig);
			
			// Remaining uses drop by one only while positive, so a value of zero or below is left
			// unchanged. The "-1" particle shows only when a use was actually spent.
			if (_playersSelectedCard.remainingUses > 0)
			{
				_playersSelectedCard.remainingUses--;
				_playersSelectedCard.ShowUsesParticle("-1");
			}
			
			if (_opponentsSelectedCard.remainingUses > 0)
			{
				_opponentsSelectedCard.remainingUses--;
				_opponentsSelectedCard.ShowUsesParticle("-1");
			}
			
			// Both played cards restart their full cooldown here. The loops below skip them so
			// they do not tick down in the same round they were played.
			_playersSelectedCard.cooldownRemaining = _playersSelectedCard.cooldown;
			_opponentsSelectedCard.cooldownRemaining = _opponentsSelectedCard.cooldown;
			_playersSelectedCard.UpdateAppearance();
			_opponentsSelectedCard.UpdateAppearance();
			
			// Every other opponent card that is still cooling down ticks once. Cooldown() reports
			// when this tick made the card available, and that is announced only if the card's
			// remaining uses are not zero.
			System.Collections.Generic.List<Card> opponentCards = fight.opponent.deck.GetCardList();
			for (int i = 0 ; i < opponentCards.Count ; i++)
			{
				if (opponentCards[i] != _opponentsSelectedCard && opponentCards[i].cooldownRemaining > 0)
				{
					bool becameAvailableOnThisCooldown = opponentCards[i].Cooldown();
					if (becameAvailableOnThisCooldown && opponentCards[i].remainingUses != 0)
					{
						AddMessage(fight.opponent.shortName + ": '" + opponentCards[i].name + "' is ready!");
					}
					opponentCards[i].UpdateAppearance();
				}
			}
			
			// The player's deck gets the same cooldown tick, with its ready messages attributed to
			// the player.
			System.Collections.Generic.List<Card> playerCards = fight.player.deck.GetCardList();
			for (int i = 0 ; i < playerCards.Count ; i++)
			{
				if (playerCards[i] != _playersSelectedCard && playerCards[i].cooldownRemaining > 0)
				{
					bool becameAvailableOnThisCooldown = playerCards[i].Cooldown();
					if (becameAvailableOnThisCooldown && playerCards[i].remainingUses != 0)
					{
						AddMessage(fight.player.shortName + ": '" + playerCards[i].name + "' is ready!");
					}
					playerCards[i].UpdateAppearance();
				}
			}
		}
		else if (state == FightingMiniGameState.FIGHT_OVER)
		{
			// FIGHT_OVER is entered when someone reaches 0 body points. If the player still has
			// points, the opponent must be the one who fell.
			Participant loser = null;
			
			if (fight.player.bodyPoints > 0)
			{
				_playerWon = true;
				loser = fight.opponent;
			}
			else
			{
				_playerWon = false;
				loser = fight.player;
			}
			
			AddMessage(loser.name + " is defeated!");
			
			string gameOverMessage = "Victory!";
			float gameOverScale = 0.7f;
			
			if (!_playerWon)
			{
				gameOverMessage = "Defeat!";
			}
			
			bool showBandageButton = false;
			
			// The bandage offer needs all four conditions: bandaging allowed, a win, 35 or fewer
			// body points, and a bandage in the inventory. For example, a win on 30 points with a
			// bandage shows the bandage button at y 45 and moves the game-over button down to y
			// -45.
			if (_isBandagingAllowed && _playerWon && fight.player.bodyPoints <= 35 && EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE))
			{
				showBandageButton = true;
			}
			
			if (showBandageButton)
			{
				_bandageButtonContainer = new FContainer();
				_bandageButtonContainer.y = 45.0f;
				_bandageButtonContainer.scale = 0.0f;
				AddChild(_bandageButtonContainer);
				
				Button bandageButton = new ChangeColorButton("option_button",  UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
				bandageButton.SignalRelease += HandleBandageButtonRelease;
				_bandageButtonContainer.AddChild(bandageButton);
				
				FSprite bandageSprite = new FSprite("bandage");
				bandageSprite.x = -250.0f;
				bandageSprite.scale = 0.6f;
				_bandageButtonContainer.AddChild(bandageSprite);
				
				FLabel bandageLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, "Patch yourself up...");
				bandageLabel.color = UIConstants.FIGHT_STYLE.textColor;
				_bandageButtonContainer.AddChild(bandageLabel);
				
				GoTweenConfig tweenConfig3 = new GoTweenConfig();
				tweenConfig3.floatProp("scale", 0.7f);
				tweenConfig3.setEaseType(GoEaseType.QuadOut);
				Go.to(_bandageButtonContainer, 0.25f, tweenConfig3);
			}
			
			// Report result to save game.
			if (_practiceMode)
			{
				if (_playerWon)
				{
					// The rating is computed before and after the win is recorded. If it changes,
					// the label shows the new rating on two lines at a smaller scale (0.4 instead
					// of 0.7). bestScoreList adds this fight's remaining body points to a running
					// total.
					string initialRating = ChoosePracticeFightPagelet.GetRating(_stats, _difficulty);
					_stats.wonCountList[_difficulty]++;
					_stats.bestScoreList[_difficulty] += fight.player.bodyPoints;
					string finalRating = ChoosePracticeFightPagelet.GetRating(_stats, _difficulty);
					if (!finalRating.Equals(initialRating))
					{
						gameOverMessage = "Victory! New rating:\n\"" + finalRating + "\"";
						gameOverScale = 0.4f;
					}
				}
				
				// Every practice fight counts as played, win or lose, and the stats are saved
				// right away.
				_stats.playedCountList[_difficulty]++;
				
				Preferences.SaveMiniGamePracticeStats("fightPracticeStats", _stats);
			}
			
			// The button grows to scale 0.7 over 0.25 s, and the label grows to gameOverScale over
			// the same time.
			gameOverButton =  new ChangeColorButton("option_button_short", UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
			gameOverButton.x = 0.0f;
			gameOverButton.y = 0.0f;
			if (showBandageButton)
			{
				gameOverButton.y = -45.0f;
			}
			gameOverButton.scale = 0.0f;
			gameOverButton.SignalRelease += HandleGameOverButtonRelease;
			AddChild(gameOverButton);
			
			gameOverLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, gameOverMessage);
			gameOverLabel.x = gameOverButton.x;
			gameOverLabel.y = gameOverButton.y;
			gameOverLabel.scale = 0.0f;
			gameOverLabel.color = UIConstants.FIGHT_STYLE.textColor;
			AddChild(gameOverLabel);
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("scale", 0.7f);
			tweenConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(gameOverButton, 0.25f, tweenConfig);
			
			GoTweenConfig tweenConfig2 = new GoTweenConfig();
			tweenConfig2.floatProp("scale", gameOverScale);
			tweenConfig2.setEaseType(GoEaseType.QuadOut);
			Go.to(gameOverLabel, 0.25f, tweenConfig2);
		}
		
		// _state is assigned only after the entry work, so any code above still sees the previous
		// state.
		_state = state;
		_stateElapsedTime = 0.0f;
	}

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		
		// The pagelet receives single touches only while it is on stage. HandleRemovedFromStage
		// unregisters it.
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	/// <summary>
	/// Fixed size of the fight area; touchRect covers the same 480 by 320 region.
	/// </summary>
	public override float GetWidth ()
	{
		return 480.0f;
	}
	
	public override float GetHeight ()
	{
		return 320.0f;
	}
	
	public override void Start()
	{
		// Practice mode is on only when the "practice" parameter is exactly "true"; a missing
		// parameter leaves it off.
		string practiceFightMode = null;
		_configParametersDictionary.TryGetValue("practice", out practiceFightMode);
		
		if ("true".Equals(practiceFightMode))
		{
			_practiceMode = true;
			_stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
			string difficulty = null;
			_configParametersDictionary.TryGetValue("difficulty", out difficulty);
			// The "difficulty" parameter is turned into the index used by _stats and by
			// SetUpPracticeFight. It must be set before SetUpPracticeFight runs, because that
			// method picks the opponent and the AI strength from it.
			_difficulty = MiniGameConstants.GetDifficulty(difficulty);
			_isBandagingAllowed = false;
			
			SetUpPracticeFight();
		}
		else
		{
			// Pick fight based on config param.
			string fightId = null;
			_configParametersDictionary.TryGetValue("fight", out fightId);
			// Story mode loads the fight named by the "fight" parameter.
			fight = EighthContinentFight.GetInstance(fightId);
			
			string bandagingParameter = null;
			_configParametersDictionary.TryGetValue("bandaging", out bandagingParameter);
			// Only the exact string "false" disables bandaging, so a missing parameter leaves it
			// allowed.
			if ("false".Equals(bandagingParameter))
			{
				_isBandagingAllowed = false;
			}
			else
			{
				_isBandagingAllowed = true;
			}
		}
		
		((EighthContinentDeck)fight.player.deck).CreateCardContainers();
		((EighthContinentDeck)fight.opponent.deck).CreateCardContainers();
		
		// Create container with card buttons wired up.
		System.Collections.Generic.List<Card> cardList = fight.player.deck.GetCardList();
		// Every player card button reports to HandlePlayerCardSignalRelease, which lets a second
		// tap on the highlighted card submit it. The cast assumes each card's container is an
		// EighthContinentCardSizedFContainer.
		for (int i = 0 ; i < cardList.Count ; i++)
		{
			EighthContinentCard playerCard = (EighthContinentCard)cardList[i];
			EighthContinentCardSizedFContainer playerCardContainer = (EighthContinentCardSizedFContainer)playerCard.container;
			playerCardContainer.button.SignalRelease += HandlePlayerCardSignalRelease;
		}
		
		// The children need the fight and its card containers, so they are built after the decks.
		// The base Start runs after them.
		CreateAndAddChildren();
		
		base.Start();
		
		// SetState has no entry work for AWAITING_START and HandleUpdate has no branch for it, so
		// the game sits idle until the start button moves it to STARTING_GAME.
		SetState(FightingMiniGameState.AWAITING_START);
	}
	
	public override void Stop()
	{
		base.Stop();
		
		// Stops the music started in STARTING_GAME, identified by its loop id.
		EighthContinentBehaviour.INSTANCE.soundPlayer.StopLoop(_musicLoopId, true, 3.0f);
	}

	public override void HandleUpdate()
	{
		// Both the state timer and message scrolling advance by the frame's delta time.
		float seconds = UnityEngine.Time.deltaTime;
		_stateElapsedTime += seconds;
		
		UpdateMessages(seconds);
		
		// Let's see....we need to manage the message queues in every state, so let's just do this first as the
		// remainder of the states can return.
		
		if (_state == FightingMiniGameState.STARTING_GAME)
		{
			// STARTING_GAME needs no input, so the next frame begins the first round.
			SetState(FightingMiniGameState.STARTING_ROUND);
		}
		else if (_state == FightingMiniGameState.STARTING_ROUND)
		{
			// The attacker always chooses first.
			if (_isPlayerAttackerThisRound)
			{
				SetState(FightingMiniGameState.PLAYER_CHOOSING_CARD);
			}
			else
			{
				SetState(FightingMiniGameState.OPPONENT_CHOOSING_CARD);
			}
		}
		else if (_state == FightingMiniGameState.PLAYER_CHOOSING_CARD)
		{
			// Waits for the player to hit an input to select a card.
		}
		else if (_state == FightingMiniGameState.OPPONENT_CHOOSING_CARD)
		{
			// The above state change code runs the AI selection, so we don't need to do anything here apart
			// from transition to the next state.
			if (_isPlayerAttackerThisRound)
			{
				// If the player attacked, both cards are now chosen and the round resolves.
				// Otherwise the player still has to choose a defending card.
				SetState(FightingMiniGameState.RESOLVING_ROUND);
			}
			else
			{
				SetState(FightingMiniGameState.PLAYER_CHOOSING_CARD);
			}
		}
		else if (_state == FightingMiniGameState.RESOLVING_ROUND)
		{
			// For example, with 60 fps frames of about 0.0167 s, the accumulator reaches 0.5 after
			// roughly 30 frames and one event is applied. Subtracting the interval keeps the
			// overshoot, so the cadence averages 0.5 s.
			if (_currentRoundEventList.Count > 0)
			{
				_timedEventProcessingElapsed += seconds;
				if (_timedEventProcessingElapsed >= ROUND_EVENT_PROCESSING_INTERVAL)
				{
					// Process an event
					RoundEvent roundEvent = _currentRoundEventList[0];
					_currentRoundEventList.RemoveAt(0);
					
					// The message colour shows who the event affects: blue for the player, red for
					// the opponent, neutral for anything else.
					if (roundEvent.affectedParticipant == fight.player)
					{
						AddMessage(roundEvent.GetDisplayString(), PLAYER_MESSAGE_COLOR);
					}
					else if (roundEvent.affectedParticipant == fight.opponent)
					{
						AddMessage(roundEvent.GetDisplayString(), OPPONENT_MESSAGE_COLOUR);
					}
					else
					{
						AddMessage(roundEvent.GetDisplayString());
					}

					if (roundEvent.affectedParticipant != null)
					{
						if (roundEvent.bodyPointEffect != 0)
						{
							// The effect is applied and the result is clamped to the range 0 to
							// maxBodyPoints. For example, 5 points with an effect of -8 gives -3,
							// which is raised to 0.
							roundEvent.affectedParticipant.bodyPoints += roundEvent.bodyPointEffect;
							if (roundEvent.affectedParticipant.bodyPoints > roundEvent.affectedParticipant.maxBodyPoints)
							{
								roundEvent.affectedParticipant.bodyPoints = roundEvent.affectedParticipant.maxBodyPoints;
							}
							if (roundEvent.affectedParticipant.bodyPoints < 0)
							{
								roundEvent.affectedParticipant.bodyPoints = 0;
							}
							
							// The popups appear at the player's corner (-200, -120) or the
							// opponent's corner (200, 120). Damage shows as a positive number over
							// a blood splat, and healing shows as "+n".
							if (roundEvent.bodyPointEffect < 0)
							{
								if (roundEvent.affectedParticipant == fight.player)
								{
									AddBloodSplat(-200.0f, -120.0f, (-roundEvent.bodyPointEffect).ToString());
								}
								else if (roundEvent.affectedParticipant == fight.opponent)
								{
									AddBloodSplat(200.0f, 120.0f, (-roundEvent.bodyPointEffect).ToString());
								}
							}
							else if (roundEvent.bodyPointEffect > 0)
							{
								if (roundEvent.affectedParticipant == fight.player)
								{
									AddHealParticle(-200.0f, -120.0f, "+" + roundEvent.bodyPointEffect.ToString());
								}
								else if (roundEvent.affectedParticipant == fight.opponent)
								{
									AddHealParticle(200.0f, 120.0f, "+" + roundEvent.bodyPointEffect.ToString());
								}
							}
							
							if (roundEvent.affectedParticipant == fight.player)
							{
								UpdatePlayerHealthBar();
							}
							else if (roundEvent.affectedParticipant == fight.opponent)
							{
								UpdateOpponentHealthBar();
							}
							
							// Has someone been killed? Have to check on each body point effect because several events can pile up.
							if (roundEvent.affectedParticipant.bodyPoints == 0)
							{
								// Leaving RESOLVING_ROUND means later frames no longer run this
								// branch, so any events left in the list are not applied. The rest
								// of this event, its card effect and its sound, still runs this
								// frame.
								SetState(FightingMiniGameState.FIGHT_OVER);
							}
						}
						else if (roundEvent.attackBlocked)
						{
							// The "Blocked!" popup appears only for events with no body point
							// change.
							if (roundEvent.affectedParticipant == fight.player)
							{
								AddBlocked(-200.0f, -120.0f);
							}
							else if (roundEvent.affectedParticipant == fight.opponent)
							{
								AddBlocked(200.0f, 120.0f);
							}
						}
					}

					// AlterCard reports whether it changed the card, and the card is redrawn only
					// then.
					if (roundEvent.affectedCard != null && roundEvent.cardEffect != null)
					{
						// Card is changed - need to update appearance.
						bool changed = roundEvent.cardEffect.result.AlterCard(roundEvent.affectedCard);
						if (changed)
						{
							roundEvent.affectedCard.UpdateAppearance();
						}
						
					}
					
					// Events that set this flag must also carry a non-null affectedCard, because
					// the card is redrawn without a check.
					if (roundEvent.isCardContainerUpdateRequired)
					{
						roundEvent.affectedCard.UpdateAppearance();
					}
					
					if (roundEvent.soundEffectResourceId != null)
					{	
						_soundPlayer.Play(roundEvent.soundEffectResourceId, 1.0f);
					}
					
					_timedEventProcessingElapsed -= ROUND_EVENT_PROCESSING_INTERVAL;
				}
			}
			else
			{
				// An empty list ends the round at once, including a round that produced no events
				// at all.
				SetState(FightingMiniGameState.ROUND_OVER);
			}
		}
		else if (_state == FightingMiniGameState.ROUND_OVER)
		{
			if (_stateElapsedTime > ROUND_OVER_PAUSE)
			{
				// The corner's alpha follows |cos(2t) × 0.5| + 0.1, so it swings between 0.1 and
				// 0.6 with a period of about 1.57 s. At t = 0 it equals 0.6, which matches the
				// tween's final alpha, so the pulse begins without a jump.
				_roundCompleteButtonCorner.alpha = UnityEngine.Mathf.Abs(UnityEngine.Mathf.Cos((_stateElapsedTime - ROUND_OVER_PAUSE) * 2.0f) * 0.5f) + 0.1f;
			}
			// Player can at any stage hit the continue button.
		}
		else if (_state == FightingMiniGameState.FIGHT_OVER)
		{
			// Player can at any stage hit the continue button.
		}
		else if (_state == FightingMiniGameState.FINISHED)
		{
			// The outcome is reported only while not maximized. The game-over and skip handlers
			// request a minimize first, so the report follows once the pagelet is back to its
			// normal size.
			if (!_maximized)
			{
				if (_playerWon)
				{
					optionSelectionListener.OptionSelected(winPageId);
				}
				else
				{
					optionSelectionListener.OptionSelected(losePageId);
				}
			}
		}
	}
		
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// A touch is claimed only when the pagelet is visible, on stage, and the touch lands
		// inside touchRect in local coordinates.
		if (!isVisible || _stage == null) return false;
		
		UnityEngine.Vector2 localPos = GlobalToLocal(touch.position);

		if (touchRect.Contains(localPos))
		{
			return true;
		}
		
		return false;
	}
	
	public virtual void HandleSingleTouchMoved(FTouch touch)
	{
		// Do nothing.
	}
	
	public virtual void HandleSingleTouchEnded(FTouch touch)
	{
		// Do nothing.
	}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch)
	{
		// Do nothing.
	}
	
	protected void CreateAndAddChildren()
	{
		// The mask that controls what we are able to see.
		FSprite stencil = new FSprite("fight_stencil");
		// The stencil is scaled to exactly 480 units wide, whatever the size of its source image.
		stencil.scale = 480.0f / stencil.element.sourceSize.x;
		AddChild(stencil);
		
		// The portrait is fitted into a 130 by 130 box without distortion. For example, a 260 by
		// 200 source gives min(0.5, 0.65) = 0.5.
		if (((EighthContinentParticipant)_fight.opponent).portraitElementName != null)
		{
			FSprite opponentPortrait = new FSprite(((EighthContinentParticipant)_fight.opponent).portraitElementName);
			opponentPortrait.x = 158.0f;
			opponentPortrait.y = 67.0f;
			float scalex = 130.0f / opponentPortrait.element.sourceSize.x;
			float scaley = 130.0f / opponentPortrait.element.sourceSize.y;
			opponentPortrait.scale = UnityEngine.Mathf.Min(scalex, scaley);
			opponentPortrait.rotation = -6.0f;
			AddChild(opponentPortrait);
		}

		_healthBarLayer = new FContainer();
		AddChild(_healthBarLayer);
		
		_messageLayer = new FContainer();
		AddChild(_messageLayer);
		
		_cardLayer = new FContainer();
		AddChild(_cardLayer);

		_feedbackPopupLayer = new FContainer();
		AddChild(_feedbackPopupLayer);

		// The fan is created here but added to the card layer only when the player is choosing a
		// card.
		_deckSizedFContainer = new DeckSizedFContainer((EighthContinentDeck)fight.player.deck, UIConstants.FIGHT_STYLE);
		_deckSizedFContainer.x = -80.0f;
		_deckSizedFContainer.y = 0.0f;
		
		_playerSelectCardButton =  new ChangeColorButton("tick", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_playerSelectCardButton.x = 30.0f;
		_playerSelectCardButton.y = 60.0f;
		// Icon buttons are scaled so their background is 70 units wide.
		_playerSelectCardButton.scale = 70.0f / _playerSelectCardButton.backgroundSprite.element.sourceSize.x;		
		_playerSelectCardButton.SignalRelease += HandlePlayerSelectCardButtonSignalRelease;

		// Anchored at its bottom-right to (240, -160), the corner of the play area, so the
		// bounce-in grows out from that corner. Its scale is set in ROUND_OVER.
		_roundCompleteButton =  new ChangeColorButton("tick", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_roundCompleteButton.anchorX = 1.0f;
		_roundCompleteButton.anchorY = 0.0f;
		_roundCompleteButton.x = 240.0f;
		_roundCompleteButton.y = -160.0f;
		_roundCompleteButton.SignalRelease += HandleRoundCompleteButtonSignalRelease;
		
		_roundCompleteButtonCorner = new FSprite("button_corner");
		_roundCompleteButtonCorner.anchorX = 1.0f;
		_roundCompleteButtonCorner.anchorY = 0.0f;
		_roundCompleteButtonCorner.x = 240.0f;
		_roundCompleteButtonCorner.y = -160.0f;
		_roundCompleteButtonCorner.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
		
		_minMaxButton =  new ChangeColorButton("maximize",  UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_minMaxButton.x = -210.0f;
		_minMaxButton.y = 130.0f;
		_minMaxButton.scale = 70.0f / _minMaxButton.backgroundSprite.element.sourceSize.x;	
		_minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_minMaxButton);
		
		_helpButton =  new ChangeColorButton("help",  UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_helpButton.x = -210.0f;
		_helpButton.y = 60.0f;
		_helpButton.scale = 70.0f / _helpButton.backgroundSprite.element.sourceSize.x;		
		_helpButton.SignalRelease += HandleHelpButtonRelease;
		AddChild(_helpButton);

		// The start button and its label are removed by HandleStartButtonRelease, which starts the
		// game.
		startButton =  new ChangeColorButton("option_button_short",  UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
		startButton.x = 0.0f;
		startButton.y = 45.0f;
		startButton.scale = 0.7f;
		startButton.SignalRelease += HandleStartButtonRelease;
		AddChild(startButton);
		
		startLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, "Tap to start");
		startLabel.x = startButton.x;
		startLabel.y = startButton.y;
		startLabel.scale = 0.7f;
		startLabel.color = UIConstants.FIGHT_STYLE.textColor;
		AddChild(startLabel);
	}
	
	protected void HandleMinMaxButtonRelease (Button button)
	{
		// The button is disabled before the request is made. The direction of the request is
		// chosen from the current _maximized flag.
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
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.FIGHT_HELP);
	}
		
	protected void HandleStartButtonRelease(Button button)
	{
		startButton.RemoveFromContainer();
		startLabel.RemoveFromContainer();
		
		SetState(FightingMiniGameState.STARTING_GAME);
	}
	
	/// <summary>
	/// Taps are ignored unless the player is choosing and the fan has stopped animating. The tapped
	/// card's index is found by matching the button reference. Only a tap on the card that is
	/// already highlighted submits it; -1 means no card matched.
	/// </summary>
	protected void HandlePlayerCardSignalRelease (Button button)
	{
		// Player selects a card by tapping.
		if (_state == FightingMiniGameState.PLAYER_CHOOSING_CARD && !_deckSizedFContainer.isAnimating)
		{
			int cardIndex = -1;
			System.Collections.Generic.List<Card> cardList = fight.player.deck.GetCardList();
			for (int i = 0 ; i < cardList.Count ; i++)
			{
				EighthContinentCard playerCard = (EighthContinentCard)cardList[i];
				EighthContinentCardSizedFContainer playerCardContainer = (EighthContinentCardSizedFContainer)playerCard.container;
				if (playerCardContainer.button == button)
				{
					cardIndex = i;
					break;
				}
			}
			
			if (cardIndex != -1 && cardIndex == _deckSizedFContainer.selectedCardIndex)
			{
				// A second tap is like a select button.
				SubmitPlayerCard();
			}
		}
	}
	
	protected void HandlePlayerSelectCardButtonSignalRelease (Button button)
	{
		SubmitPlayerCard();
	}
	
	/// <summary>
	/// Shared by the tick button and a second tap on a card. A card with no uses left or with
	/// cooldown remaining is refused silently, and the player stays in PLAYER_CHOOSING_CARD.
	/// </summary>
	protected void SubmitPlayerCard()
	{
		// No card is allowed to be PLAYED (ie, not transition between states while it's being clicked).
		EighthContinentCard selectedCard = (EighthContinentCard)fight.player.deck.GetCardList()[_deckSizedFContainer.selectedCardIndex];
		
		if (selectedCard.remainingUses == 0)
		{
			// You're not allowed to use this card!
			return;
		}
		
		if (selectedCard.cooldownRemaining != 0)
		{
			// Nor this card.
			return;
		}	
		
		_deckSizedFContainer.RemoveFromContainer();
		_playerSelectCardButton.RemoveFromContainer();

		_playersSelectedCard = selectedCard;
		AddMessage(fight.player.shortName + " chooses: '" + _playersSelectedCard.name + "'", PLAYER_MESSAGE_COLOR);
		
		// The card is detached from the fan, placed at (-80, 30) at scale 0.7, then tweened over
		// 0.4 s to playerCardPos with a small random tilt. It is added to this pagelet rather than
		// to the card layer.
		_playersSelectedCard.container.x = -80.0f;
		_playersSelectedCard.container.y = 30.0f;
		_playersSelectedCard.container.scale = 0.7f;
		_playersSelectedCard.container.rotation = 0.0f;
			
		AddChild(_playersSelectedCard.container);
		
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("x", playerCardPos.x);
		tweenConfig.floatProp("y", playerCardPos.y);
		tweenConfig.floatProp("scale", 0.53333336f);
		tweenConfig.floatProp("rotation", UnityEngine.Random.Range(-10.0f, 10.0f));
		tweenConfig.setEaseType(GoEaseType.QuadOut);
		Go.to(_playersSelectedCard.container, 0.4f, tweenConfig);		
		
		// An attacking player waits for the opponent's defence. A defending player's choice
		// completes the round, so resolution starts.
		if (_isPlayerAttackerThisRound)
		{
			SetState(FightingMiniGameState.OPPONENT_CHOOSING_CARD);
		}
		else
		{
			SetState(FightingMiniGameState.RESOLVING_ROUND);
		}
	}
	
	/// <summary>
	/// Clears the round-complete buttons and both played cards, then starts the next round, which
	/// also switches the attacker.
	/// </summary>
	protected void HandleRoundCompleteButtonSignalRelease (Button button)
	{
		_roundCompleteButton.RemoveFromContainer();
		_roundCompleteButtonCorner.RemoveFromContainer();
		
		_playersSelectedCard.container.RemoveFromContainer();
		_opponentsSelectedCard.container.RemoveFromContainer();

		SetState(FightingMiniGameState.STARTING_ROUND);
	}
	
	/// <summary>
	/// Works at most once. It heals, takes one bandage out of the inventory, shrinks the bandage
	/// button away and slides the game-over button and label from y -45 back to y 0.
	/// </summary>
	protected void HandleBandageButtonRelease (Button button)
	{
		if (!_isBandaged)
		{
			_isBandaged = true;
			
			fight.player.bodyPoints += BANDAGE_HEAL_AMOUNT;
			
			EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/cloth_rip_003", 1.0f);
			
			AddHealParticle(-200.0f, -120.0f, "+" + BANDAGE_HEAL_AMOUNT);

			UpdatePlayerHealthBar();
			AddMessage(fight.player.name + " bandages for +" + BANDAGE_HEAL_AMOUNT);
			
			GoTweenConfig tweenConfig3 = new GoTweenConfig();
			tweenConfig3.floatProp("scale", 0.0f);
			tweenConfig3.setEaseType(GoEaseType.QuadIn);
			Go.to(_bandageButtonContainer, 0.25f, tweenConfig3);
			
			GoTweenConfig tweenConfig = new GoTweenConfig();
			tweenConfig.floatProp("y", 0.0f);
			tweenConfig.setEaseType(GoEaseType.QuadIn);
			Go.to(gameOverButton, 0.25f, tweenConfig);
			Go.to(gameOverLabel, 0.25f, tweenConfig);
			
			EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE);
		}
	}
	
	/// <summary>
	/// Story fights write the player's body points back to the bookmark; practice fights do not.
	/// The in-progress flag is cleared either way.
	/// </summary>
	protected void HandleGameOverButtonRelease (Button button)
	{
		// Save body points
		if (!_practiceMode)
		{
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetCurrentBodyPoints(fight.player.bodyPoints);
		}
		EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress = false;
		
		// Remove fight from screen
		SetState(FightingMiniGameState.FINISHED);
		
		// The min/max button is removed so the player cannot maximize again. If the pagelet is
		// maximized it is minimized, which lets FINISHED report the result.
		_minMaxButton.RemoveFromContainer();
		
		if (_maximized)
		{
			RequestMinimize();
		}
	
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("scale", 0.0f);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		Go.to(gameOverButton, 0.25f, tweenConfig);
		Go.to(gameOverLabel, 0.25f, tweenConfig);
	}
	
	/// <summary>
	/// Ends the fight as a win without recording body points or clearing the bookmark's in-progress
	/// flag, unlike the game-over handler.
	/// </summary>
	protected void HandleSkipButtonRelease (Button button)
	{
		// Skipping counts as a win.
		_playerWon = true;
		
		// Remove fight from screen
		SetState(FightingMiniGameState.FINISHED);
		
		_minMaxButton.RemoveFromContainer();
		
		if (_maximized)
		{
			RequestMinimize();
		}
	
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("scale", 0.0f);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		Go.to(skipButton, 0.25f, tweenConfig);
		Go.to(skipLabel, 0.25f, tweenConfig);
	}
	
	protected void UpdatePlayerHealthBar()
	{
		if (playerHealthCountLabel != null)
		{
			playerHealthCountLabel.RemoveFromContainer();
		}
		
		// For example, 30 of 50 body points gives a proportion of 0.6. The count label is rebuilt
		// with the new number just below the bar.
		float proportion = (float)fight.player.bodyPoints / (float)fight.player.maxBodyPoints;
		playerHealthBar.SetProportion(proportion);
		playerHealthCountLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, fight.player.bodyPoints.ToString());
		playerHealthCountLabel.x = playerHealthBar.x - 2.0f;
		playerHealthCountLabel.y = playerHealthBar.y - 12.0f;
		playerHealthCountLabel.scale = 0.4f;
		playerHealthCountLabel.rotation = 3.0f;
		_healthBarLayer.AddChild(playerHealthCountLabel);
	}
	
	protected void UpdateOpponentHealthBar()
	{
		if (opponentHealthCountLabel != null)
		{
			opponentHealthCountLabel.RemoveFromContainer();
		}
		
		float proportion = (float)fight.opponent.bodyPoints / (float)fight.opponent.maxBodyPoints;
		opponentHealthBar.SetProportion(proportion);
		opponentHealthCountLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, fight.opponent.bodyPoints.ToString());
		opponentHealthCountLabel.x = opponentHealthBar.x + 2.0f;
		opponentHealthCountLabel.y = opponentHealthBar.y - 12.0f;
		opponentHealthCountLabel.scale = 0.4f;
		opponentHealthCountLabel.rotation = -6.0f;
		_healthBarLayer.AddChild(opponentHealthCountLabel);
	}
		
	protected void AddMessage (string message)
	{
		// Messages with no colour given use the neutral text colour.
		AddMessage(message, NEUTRAL_MESSAGE_COLOR);
	}
	
	protected void AddMessage (string message, UnityEngine.Color color)
	{
		// Each message gets its own container so UpdateMessages can move it as a unit. It is only
		// queued here and appears when UpdateMessages reaches it.
		FContainer container = new FContainer();
		FLabel label = new FLabel(UIConstants.FIGHT_STYLE.fontNameNormal, message);
		label.anchorX = 0.0f;
		label.x = MESSAGE_X;
		label.scale = MESSAGE_LABEL_SCALE;
		label.color = color;
		container.AddChild(label);
		
		pendingMessageContainers.Add(container);
	}
	
	/// <summary>
	/// Runs every frame. If messages are waiting and the newest displayed one is still below -130,
	/// the column scrolls up by at most 30 units per second, stopping exactly at -130. When no
	/// scroll is in progress, one pending message is placed at MESSAGE_Y and becomes index 0. At
	/// most one message is shown per frame.
	/// </summary>
	protected void UpdateMessages (float seconds)
	{	
		// Is the topmost message gonna make the rest scroll?
		bool scrolling = false;
		
		// If there are more pending messages, watch for the conditions for scrolling which are:
		// Displayed messages have already been added
		// Top displayed message is partially off the top of the message mask
		if (pendingMessageContainers.Count > 0 && displayedMessageContainers.Count > 0)
		{
			// Scrolling happens only when there is something waiting to appear and something
			// already on screen to push up.
			scrolling = displayedMessageContainers[0].y < -130.0f;
		}
	
		// Delete the last message if we're about to add another one and have maxed out.
		if (scrolling && displayedMessageContainers.Count >= MAX_MESSAGES)
		{
			displayedMessageContainers[displayedMessageContainers.Count - 1].RemoveFromContainer();
			displayedMessageContainers.RemoveAt(displayedMessageContainers.Count - 1);
		}
	
		if (scrolling)
		{
			// Calculate how much we're scrolling by. It's distance per second multiplied by seconds that have past this update.
			float diff = MESSAGE_SCROLL_PER_SECOND * seconds;
			// diff2 is the distance still needed for the newest message to reach -130. For
			// example, at y -134 with a 0.2 s frame, diff is 6 but diff2 is 4, so the scroll moves
			// 4 units and ends, and the waiting message is shown this same frame.
			float diff2 = 0.0f - 130.0f - displayedMessageContainers[0].y;
			if (diff2 < diff)
			{
				// Special case - we were gonna go too far, so reduce.
				diff = diff2; 
				
				// Done scrolling.
				scrolling = false;
			}
			
			for (int i = 0 ; i < displayedMessageContainers.Count ; i++)
			{
				displayedMessageContainers[i].y += diff;
			}
		}
		
		if (!scrolling && pendingMessageContainers.Count > 0)
		{
			// Move message from queue to display spool.
			FContainer container = pendingMessageContainers[0];
			container.x = 0.0f;
			container.y = MESSAGE_Y;
			_messageLayer.AddChild(container);
			pendingMessageContainers.RemoveAt(0);
			displayedMessageContainers.Insert(0, container);
			displayedMessageLabelAges.Insert(0, 0.0f);
		}
	}
	
	protected void AddBlocked (float x, float y)
	{
		FContainer container = new FContainer();
		
		FSprite blockedSprite = new FSprite("blocked");
		container.AddChild(blockedSprite);
		
		FLabel label = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Blocked!");
		label.scale = 0.6f;
		container.AddChild(label);
		
		// The "Blocked!" popup peaks at scale 0.5, smaller than the 0.6 default used by damage and
		// heal popups.
		AddFeedbackPopup(container, x, y, 0.5f);
	}
	
	protected void AddBloodSplat (float x, float y, string text)
	{
		FContainer container = new FContainer();
		
		
		// The integer form of Random.Range excludes its upper bound, so the index is 0 to 3. The
		// splat's rotation is a random float between 0 and 360.
		FSprite blodchunkSprite = new FSprite(BLOOD_SPLATS[UnityEngine.Random.Range(0, BLOOD_SPLATS.Length)]);
		blodchunkSprite.rotation = UnityEngine.Random.Range(0, 360.0f);
		container.AddChild(blodchunkSprite);
		
		FLabel label = new FLabel(UIConstants.OUTLINE_FONT_NAME, text);
		label.scale = 0.8f;
		container.AddChild(label);
		
		AddFeedbackPopup(container, x, y);
	}
	
	protected void AddHealParticle (float x, float y, string text)
	{
		FContainer container = new FContainer();
		
		FSprite heartSprite = new FSprite("heal");
		container.AddChild(heartSprite);
		
		FLabel label = new FLabel(UIConstants.OUTLINE_FONT_NAME, text);
		label.scale = 0.8f;
		container.AddChild(label);
		
		AddFeedbackPopup(container, x, y);
	}
	
	protected void AddFeedbackPopup (FContainer container, float x, float y)
	{
		AddFeedbackPopup(container, x , y, 0.6f);
	}
	
	/// <summary>
	/// The popup grows to maxScale and full alpha in 0.1 s, holds for 0.5 s, then fades out over
	/// 0.25 s, about 0.85 s in all. It is registered in the dictionary under the chain's id so the
	/// fade's completion callback can find it.
	/// </summary>
	protected void AddFeedbackPopup (FContainer container, float x, float y, float maxScale)
	{
		container.x = x;
		container.y = y;
		container.alpha = 0.0f;
		container.scale = 0.0f;
		_feedbackPopupLayer.AddChild(container);
		
		GoTweenConfig tweenConfig1 = new GoTweenConfig();
		tweenConfig1.floatProp("scale", maxScale);
		tweenConfig1.floatProp("alpha", 1.0f);
		
		GoTweenConfig tweenConfig2 = new GoTweenConfig();
		tweenConfig2.floatProp("alpha", 0.0f);
		
		feedbackPopupTweenId++;
		
		GoTweenChain chain = new GoTweenChain();
		chain.id = feedbackPopupTweenId;
		chain.append(new GoTween(container, 0.1f, tweenConfig1));
		chain.appendDelay(0.5f);
		chain.append(new GoTween(container, 0.25f, tweenConfig2, FeedbackPopupDisappearComplete));
		chain.play();

		feedbackPopupDictionary.Add(feedbackPopupTweenId, container);
	}

	/// <summary>
	/// Looks up the popup by the id of the tween passed in. It removes the container and its
	/// dictionary entry only when an entry is found.
	/// </summary>
	protected void FeedbackPopupDisappearComplete (AbstractGoTween tween)
	{
		FContainer container = null;
		feedbackPopupDictionary.TryGetValue(tween.id, out container);
		
		if (container != null)
		{
			container.RemoveFromContainer();
			feedbackPopupDictionary.Remove(tween.id);
		}
	}
	
	/// <summary>
	/// Builds a random practice fight. The player is always Morgan with 50 body points. The deck
	/// starts from one of three style decks, gets two fixed cards, then one card from each of two
	/// groups of four. The opponent comes from the tier set by _difficulty (0, 1, 2, or anything
	/// higher), and some picks get their body points overridden. The venue is one of four.
	/// </summary>
	protected void SetUpPracticeFight()
	{
		fight = new EighthContinentFight();
		
		EighthContinentParticipant player = new EighthContinentParticipant();
		fight.player = player;
		
		player.id = "morgan";
		player.name = "Morgan";
		player.shortName = "Morgan";
		player.maxBodyPoints = 50;
		player.bodyPoints = 50;
		
		// Random combat training history
		int trainingId = UnityEngine.Random.Range(0, 3);
		if (trainingId == 0)
		{
			player.deck = EighthContinentDeck.GetInstance("karate");
		}
		else if (trainingId == 1)
		{
			player.deck = EighthContinentDeck.GetInstance("kickboxing");
		}
		else
		{
			player.deck = EighthContinentDeck.GetInstance("streetfighting");
		}

		// Random body parts
		player.deck.Add(EighthContinentCardFactory.GetInstance("cover_up"));
		player.deck.Add(EighthContinentCardFactory.GetInstance("catch_breath"));
		int body = UnityEngine.Random.Range(0, 4);
		if (body == 0)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("arthropod_stomp"));
		}
		else if (body == 1)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("go_for_the_gaps"));
		}
		else if (body == 2)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("insect_repellent"));
		}
		else
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("body_bundle"));
		}
		body = UnityEngine.Random.Range(0, 4);
		if (body == 0)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("pincer_wrench"));
		}
		else if (body == 1)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("go_for_the_head"));
		}
		else if (body == 2)
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("smack_in_the_chops"));
		}
		else
		{
			player.deck.Add(EighthContinentCardFactory.GetInstance("attack_the_back"));
		}
		
		// Random location is more physically challenging.
		int locationId = UnityEngine.Random.Range(0, 3);
		// Any _difficulty other than 0, 1 or 2 falls through to the hardest tier.
		if (_difficulty == 0)
		{
			if (locationId == 0)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("earwig_nymphs");
			}
			else if (locationId == 1)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("weak_female_earwig");
			}
			else
			{
				fight.opponent = EighthContinentParticipant.GetInstance("giant_moth");
				fight.opponent.maxBodyPoints = 40;
				fight.opponent.bodyPoints = 40;
			}
		}
		else if (_difficulty == 1)
		{
			if (locationId == 0)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("strong_female_earwig");
			}
			else if (locationId == 1)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("weak_crane_fly");
			}
			else
			{
				fight.opponent = EighthContinentParticipant.GetInstance("giant_moth");
			}
		}
		else if (_difficulty == 2)
		{
			if (locationId == 0)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("strong_male_earwig");
			}
			else if (locationId == 1)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("normal_crane_fly");
				fight.opponent.maxBodyPoints = 50;
				fight.opponent.bodyPoints = 50;
			}
			else
			{
				fight.opponent = EighthContinentParticipant.GetInstance("dust_mites");
			}
		}
		else
		{
			if (locationId == 0)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("strong_crane_fly");
				fight.opponent.maxBodyPoints = 50;
				fight.opponent.bodyPoints = 50;
			}
			else if (locationId == 1)
			{
				fight.opponent = EighthContinentParticipant.GetInstance("dust_mites");
				fight.opponent.maxBodyPoints = 60;
				fight.opponent.bodyPoints = 60;
			}
			else
			{
				fight.opponent = EighthContinentParticipant.GetInstance("centipede");	
			}
		}
		
		// Random venue is the least physically challenging.
		int venueId = UnityEngine.Random.Range(0, 4);
		if (venueId == 0)
		{
			fight.venue = EighthContinentVenue.GetInstance("junk");
		}
		else if (venueId == 1)
		{
			fight.venue = EighthContinentVenue.GetInstance("stone");
		}
		else if (venueId == 2)
		{
			fight.venue = EighthContinentVenue.GetInstance("brick");
		}
		else
		{
			fight.venue = EighthContinentVenue.GetInstance("default");
		}
		
		// Random difficulty
		int headLevel = UnityEngine.Random.Range(0, 4) - 1;
		fight.opponentAI = new ThinkingFightAI((_difficulty + 1) * 25, headLevel);
		
		// The filter needs the opponent's id, so it must run after the opponent is chosen. Venue
		// cards are added afterwards, so they are not filtered.
		fight.player.deck.RemoveCardsThatDoNotApplyToOpponent(fight.opponent.id);
		fight.venue.AddVenueSpecificCards(fight.player.deck);
	}
}

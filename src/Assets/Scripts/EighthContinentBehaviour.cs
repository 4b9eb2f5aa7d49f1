/*
 * Sets up the game when Unity starts the scene and then acts as its one point of control. Awake
 * publishes the instance through INSTANCE. Start initialises Futile, loads the atlas and fonts,
 * stacks three layers on the stage (screens, then dialogs, then popups), builds the story, the
 * sound player and both browsers, and opens the title screen. Later calls swap the single current
 * screen, open or close the single current dialog over a dimming background, and post toasts and
 * achievement popups that fade out and remove themselves. HandleResize recomputes the layout
 * constants and refits any open dialog.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * The game's start, which Unity calls: it sets up Futile, the story, the sound
 * player and the browsers, shows the screens, dialogs, toasts and achievement
 * popups, and holds the current bookmark.
 */
public class EighthContinentBehaviour : MonoBehaviour, OptionSelectionListener
{
	public const string ATLAS_PATH = "Atlases/EighthContinent";
	public static readonly string[] FONT_NAMES = new string[] {
		"Gentium_46_normal", "Gentium_46_bold", "Gentium_46_italic", "Gentium_46_bolditalic", "Gentium_46_outline_bold",
		"Droid_Sans_32", "Droid_Sans_32_bold",
		"Arial_46_normal", "Arial_46_bold", "Arial_46_italic", "Arial_46_bolditalic"
	};

	/// <summary>
	/// Starting values that CreateNewBookmark gives a new game; the journal entries load from
	/// JOURNAL_ENTRY_RESOURCE_PATH followed by their number.
	/// </summary>
	public const int NEW_BOOKMARK_BODY_POINTS = 50;
	public const int NEW_BOOKMARK_MIND_POINTS = 50;
	public const int NEW_BOOKMARK_CASH = 0;
	public const int NEW_BOOKMARK_JOURNAL_ENTRY_COUNT = 20;
	public const string JOURNAL_ENTRY_RESOURCE_PATH = "journal/";
	public const int NEW_BOOKMARK_DECRYPTION_CHARGES = 3;

	/// <summary>
	/// Seconds that a toast or an achievement popup stays fully visible before FadeOutPopup starts
	/// its half-second fade.
	/// </summary>
	public const float TOAST_SECONDS = 3.0f;
	public const float ACHIEVEMENT_POPUP_SECONDS = 4.0f;

	/// <summary>
	/// Set in Awake; pagelets, option buttons and the browsers' static helpers reach the behaviour,
	/// its bookmark and its sound player through this field.
	/// </summary>
	public static EighthContinentBehaviour INSTANCE;

	public EighthContinentBookmark currentBookmark;
	public EighthContinentStory story;
	public SoundPlayer soundPlayer;
	public Pda pda;
	public EighthContinentSinglePageBrowser singlePageBrowser;
	public EighthContinentDoublePageBrowser doublePageBrowser;

	protected BaseScreen currentScreen;
	protected FContainer screenLayer;
	protected FContainer dialogLayer;
	protected FContainer popupLayer;
	/// <summary>
	/// Null exactly when no dialog is open, which is what IsDialogOpen and HandleResize test.
	/// </summary>
	protected FContainerDialog currentDialog;
	protected Button dialogBackground;
	/// <summary>
	/// The last toast and the last achievement popup, kept so that a new one can take the old one's
	/// place at once.
	/// </summary>
	protected FContainer toast;
	protected FContainer achievementPopup;

	/// <summary>
	/// Awake runs before Start, so INSTANCE is already set when Start builds the browsers and
	/// screens that read it.
	/// </summary>
	void Awake ()
	{
		INSTANCE = this;
	}

	void Start ()
	{
		// Futile is initialised before anything loads the atlas or fonts or adds to its stage.
		Futile.instance.Init(new FutileParams(true, true, true, true));
		Futile.atlasManager.LoadAtlas(ATLAS_PATH);
		for (int i = 0; i < FONT_NAMES.Length; i++)
		{
			Futile.atlasManager.LoadFont(FONT_NAMES[i]);
		}
		// UIConstants.Init comes after the fonts are loaded and before any layer, browser or
		// screen is built.
		UIConstants.Init();

		// The order of these AddChild calls sets the drawing order: screens at the bottom, dialogs
		// above them, popups on top.
		screenLayer = new FContainer();
		Futile.stage.AddChild(screenLayer);
		dialogLayer = new FContainer();
		Futile.stage.AddChild(dialogLayer);
		popupLayer = new FContainer();
		Futile.stage.AddChild(popupLayer);

		story = new EighthContinentStory();
		soundPlayer = gameObject.AddComponent<SoundPlayer>();
		singlePageBrowser = new EighthContinentSinglePageBrowser(UIConstants.STYLE);
		doublePageBrowser = new EighthContinentDoublePageBrowser(UIConstants.STYLE);
		// one page's pagelets, whichever browser shows it: a game goes on when the screen turns
		doublePageBrowser.pageletRegistry = singlePageBrowser.pageletRegistry;
		// A saved title bookmark is reused; without one, a fresh bookmark is built and flagged as
		// the title's.
		currentBookmark = Preferences.LoadTitleBookmark();
		if (currentBookmark == null)
		{
			currentBookmark = CreateNewBookmark();
			currentBookmark.SetFlag(EighthContinentBookmark.FLAG_TITLE);
		}

		singlePageBrowser.isTapPagingEnabled = Preferences.IsTapPagingEnabled();
		doublePageBrowser.isTapPagingEnabled = Preferences.IsTapPagingEnabled();
		singlePageBrowser.isSwipePagingEnabled = Preferences.IsSwipePagingEnabled();
		doublePageBrowser.isSwipePagingEnabled = Preferences.IsSwipePagingEnabled();
		Screen.sleepTimeout = Preferences.IsKeepScreenAwake() ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting;

		ShowScreen(ScreenId.TITLE);
	}

	/// <summary>
	/// Recomputes the game rect, then hands it to the ash and rain managers; the dialog refit runs
	/// only when a dialog is open, because ScaleAndPositionDialog reads currentDialog.
	/// </summary>
	public void HandleResize ()
	{
		UIConstants.Init();
		AshManager.INSTANCE.SetAshRect(UIConstants.GAME_RECT);
		RainManager.INSTANCE.SetRainRect(UIConstants.GAME_RECT);
		if (currentDialog != null)
		{
			ScaleAndPositionDialog();
		}
	}

	public void UpdateLayout ()
	{
		currentScreen.UpdateLayout();
	}

	/// <summary>
	/// Removes the old screen before building the new one, so only one screen is ever in
	/// screenLayer; TITLE gives a TitleScreen and every other id gives a GameScreen.
	/// </summary>
	public void ShowScreen (ScreenId screenId)
	{
		if (currentScreen != null)
		{
			currentScreen.RemoveFromContainer();
		}
		if (screenId == ScreenId.TITLE)
		{
			currentScreen = new TitleScreen();
		}
		else
		{
			currentScreen = new GameScreen();
		}
		screenLayer.AddChild(currentScreen);
		currentScreen.Start();
	}

	public void GoToPage (string pageId)
	{
		currentScreen.GoToPage(pageId);
	}

	public void OptionSelected (string pageId)
	{
		GoToPage(pageId);
	}

	/// <summary>
	/// Any open dialog is hidden and its layer emptied first, so DialogId.NONE simply closes the
	/// current dialog.
	/// </summary>
	public void ShowDialog (DialogId dialogId)
	{
		if (currentDialog != null)
		{
			currentDialog.Hide();
			currentDialog = null;
			dialogLayer.RemoveAllChildren();
		}
		if (dialogId == DialogId.NONE)
		{
			return;
		}
		currentDialog = CreateDialog(dialogId);

		// the background blocks touches to everything beneath the dialog
		dialogBackground = new ChangeColorButton("dialog_layer_background", Color.black, Color.black);
		dialogBackground.alpha = 0.5f;
		dialogLayer.AddChild(dialogBackground);
		currentDialog.Show();
		// the dialog puts itself on top of the stage; toasts and popups go back above it
		Futile.stage.AddChild(popupLayer);
		ScaleAndPositionDialog();
	}

	/// <summary>
	/// Maps each dialog id to a new dialog instance; an id not listed here gives null.
	/// </summary>
	protected FContainerDialog CreateDialog (DialogId dialogId)
	{
		switch (dialogId)
		{
		case DialogId.OPTIONS:
			return new OptionsDialog();
		case DialogId.SETTINGS:
			return new SettingsDialog();
		case DialogId.SAVE_BOOKMARK:
			return new SaveBookmarkDialog();
		case DialogId.LOAD_BOOKMARK:
			return new LoadBookmarkDialog();
		case DialogId.HELP:
			return new GameHelpDialog();
		case DialogId.CREDITS:
			return new CreditsDialog();
		case DialogId.FIGHT_HELP:
			return new FightHelpDialog();
		case DialogId.HACK_HELP:
			return new HackHelpDialog();
		case DialogId.SCAVENGE_HELP:
			return new ScavengeHelpDialog();
		}
		return null;
	}

	/// <summary>
	/// Stretches the background over the whole game rect, then scales the dialog to fit 90% of both
	/// sides, taking the smaller factor so its shape is kept. With a 1024x768 game and an 800x400
	/// dialog, 921.6/800 = 1.152 and 691.2/400 = 1.728, so the scale is 1.152.
	/// </summary>
	protected void ScaleAndPositionDialog ()
	{
		dialogBackground.scaleX = UIConstants.GAME_WIDTH / dialogBackground.backgroundSprite.element.sourceSize.x;
		dialogBackground.scaleY = UIConstants.GAME_HEIGHT / dialogBackground.backgroundSprite.element.sourceSize.y;
		float scale = Mathf.Min(UIConstants.GAME_WIDTH * 0.9f / currentDialog.GetWidth(), UIConstants.GAME_HEIGHT * 0.9f / currentDialog.GetHeight());
		currentDialog.SetScale(scale);
		currentDialog.SetPosition(0.0f, 0.0f);
	}

	public bool IsDialogOpen ()
	{
		return currentDialog != null;
	}

	/// <summary>
	/// Only one toast shows at a time; it sits a quarter of the game height from the centre, on the
	/// opposite side from achievement popups.
	/// </summary>
	public void ShowToast (string message)
	{
		if (toast != null)
		{
			toast.RemoveFromContainer();
		}
		toast = CreatePopup(new string[] { message }, null);
		toast.y = UIConstants.GAME_HEIGHT * 0.25f;
		FadeOutPopup(toast, TOAST_SECONDS);
	}

	/// <summary>
	/// An empty list returns before touching the popup already shown; otherwise all the
	/// achievements share one popup, each one's name and description on its own line.
	/// </summary>
	public void ShowUnlockedAchievements (List<Achievement> achievements)
	{
		if (achievements.Count == 0)
		{
			return;
		}
		if (achievementPopup != null)
		{
			achievementPopup.RemoveFromContainer();
		}
		string[] lines = new string[achievements.Count];
		string[] icons = new string[achievements.Count];
		for (int i = 0; i < achievements.Count; i++)
		{
			lines[i] = "Achievement unlocked: " + achievements[i].GetName() + "\n" + achievements[i].GetDescription();
			icons[i] = achievements[i].GetIconElementName();
		}
		achievementPopup = CreatePopup(lines, icons);
		achievementPopup.y = -UIConstants.GAME_HEIGHT * 0.2f;
		FadeOutPopup(achievementPopup, ACHIEVEMENT_POPUP_SECONDS);
	}

	/**
	 * A popup over the page: a line of text for each entry, with its icon (if
	 * any) on its left, on a background that fits them.
	 */
	protected FContainer CreatePopup (string[] lines, string[] icons)
	{
		// When icons is not null it must hold one name per line. Each line is 1.2 of its label's
		// height, and the width is the widest label plus room for an icon.
		FContainer popup = new FContainer();
		FSprite background = new FSprite("pda_popup_background");
		background.color = UIConstants.STYLE.backgroundColor;
		popup.AddChild(background);

		float textScale = EighthContinentBrowserConstants.GetDefaultTextScale(UIConstants.STYLE) * 1.5f;
		float iconSize = 0.0f;
		List<FLabel> labels = new List<FLabel>();
		float width = 0.0f;
		float height = 0.0f;
		for (int i = 0; i < lines.Length; i++)
		{
			FLabel label = new FLabel(UIConstants.STYLE.fontNameBold, lines[i]);
			label.scale = textScale;
			label.color = UIConstants.STYLE.textColor;
			labels.Add(label);
			if (icons != null)
			{
				// The icon size ends up as the last label's height, and each line's width check
				// uses the size reached so far.
				iconSize = label.GetPointHeight();
			}
			width = Mathf.Max(width, label.GetPointWidth() + iconSize * 1.2f);
			height += label.GetPointHeight() * 1.2f;
		}
		// Lines are laid out downward from half the total height, so the block is centred. Two
		// labels 40 high give a height of 96: the first is centred at 48 - 24 = 24, the second at
		// 0 - 24 = -24.
		float y = height / 2.0f;
		for (int i = 0; i < labels.Count; i++)
		{
			float lineHeight = labels[i].GetPointHeight() * 1.2f;
			// Each label is shifted right by 0.6 of the icon size to leave room for the icon drawn
			// at its left.
			labels[i].x = iconSize * 0.6f;
			labels[i].y = y - lineHeight / 2.0f;
			popup.AddChild(labels[i]);
			if (icons != null)
			{
				FSprite icon = new FSprite(icons[i]);
				icon.scale = iconSize / Mathf.Max(icon.element.sourceSize.x, icon.element.sourceSize.y);
				icon.x = -labels[i].GetPointWidth() / 2.0f;
				icon.y = labels[i].y;
				popup.AddChild(icon);
			}
			y -= lineHeight;
		}
		// The background grows by 10% of the width plus 20 points across and 20 points down,
		// turned into scale by dividing by the sprite's source size.
		background.scaleX = (width * 1.1f + 20.0f) / background.element.sourceSize.x;
		background.scaleY = (height + 20.0f) / background.element.sourceSize.y;

		popupLayer.AddChild(popup);
		return popup;
	}

	/// <summary>
	/// The popup stays fully visible for the given seconds, fades to transparent over half a
	/// second, and then takes itself off the stage.
	/// </summary>
	protected void FadeOutPopup (FContainer popup, float seconds)
	{
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.setDelay(seconds);
		tweenConfig.floatProp("alpha", 0.0f);
		tweenConfig.onComplete(tween => popup.RemoveFromContainer());
		Go.to(popup, 0.5f, tweenConfig);
	}

	/**
	 * A new game's bookmark: full body and mind, no cash, an empty deck (the
	 * story deals the first cards), and the father's encrypted journal, each
	 * entry harder to decrypt than the one before, with a full charge of the
	 * decryption module.
	 */
	public EighthContinentBookmark CreateNewBookmark ()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.deck = new EighthContinentDeck();
		bookmark.SetMaxBodyPoints(NEW_BOOKMARK_BODY_POINTS);
		bookmark.SetCurrentBodyPoints(NEW_BOOKMARK_BODY_POINTS);
		bookmark.SetMaxMindPoints(NEW_BOOKMARK_MIND_POINTS);
		bookmark.SetCurrentMindPoints(NEW_BOOKMARK_MIND_POINTS);
		bookmark.SetCash(NEW_BOOKMARK_CASH);
		for (int i = 0; i < NEW_BOOKMARK_JOURNAL_ENTRY_COUNT; i++)
		{
			// Entries load from journal/1 up to journal/20; the second argument, i / 2 + 1, is
			// shared by each pair, so entries 1 and 2 get 1 and entries 19 and 20 get 10.
			bookmark.AddJournalEntry(JournalEntry.CreateNewInstance(JOURNAL_ENTRY_RESOURCE_PATH + (i + 1), i / 2 + 1));
		}
		bookmark.decryptionCharges = NEW_BOOKMARK_DECRYPTION_CHARGES;
		return bookmark;
	}
}

/*
 * Wraps PlayerPrefs with fixed key names. Each bookmark is stored under its own key prefix, and a
 * used flag is set after its fields are saved and checked before they are loaded. Settings are
 * read with defaults, so an empty store gives weather effects, both kinds of paging and the
 * page-turn sound switched on. It also gives both mutes and screen-awake off, full volumes and
 * page-turn animation 0. Practice stats are stored as three int lists under one key and loaded
 * only when the won list's count key exists.
 */
using UnityEngine;

/**
 * The game's stored state beside the story: the title bookmark, the six
 * bookmark slots and which of them is continued, the settings and the
 * mini-games' practice stats. Values are kept by PlayerPrefs; Commit writes
 * them out.
 */
public class Preferences
{
	/// <summary>
	/// Nothing here checks a slot index against this count; any int produces a key prefix.
	/// </summary>
	public const int BOOKMARK_SLOT_COUNT = 6;
	/// <summary>
	/// Returned by GetContinueBookmarkSlotIndex when the key was never set.
	/// </summary>
	public const int NO_BOOKMARK_SLOT = -1;

	/// <summary>
	/// Ends in a dot, as the slot prefixes built by GetBookmarkSlotKeyPrefix do.
	/// </summary>
	protected const string TITLE_BOOKMARK_KEY_PREFIX = "titleBookmark.";
	protected const string BOOKMARK_SLOT_KEY_PREFIX = "bookmarkSlot";
	protected const string USED_KEY = "used";
	protected const string CONTINUE_BOOKMARK_SLOT_INDEX_KEY = "continueBookmarkSlotIndex";
	protected const string WEATHER_EFFECTS_ENABLED_KEY = "weatherEffectsEnabled";
	protected const string PAGE_TURN_ANIMATION_KEY = "pageTurnAnimation";
	protected const string PAGE_TURN_SOUND_EFFECT_ENABLED_KEY = "pageTurnSoundEffectEnabled";
	protected const string VOLUME_KEY = "volume";
	protected const string MUSIC_VOLUME_KEY = "musicVolume";
	protected const string TAP_PAGING_ENABLED_KEY = "tapPagingEnabled";
	protected const string SWIPE_PAGING_ENABLED_KEY = "swipePagingEnabled";
	protected const string MUTE_SOUND_KEY = "muteSound";
	protected const string MUTE_MUSIC_KEY = "muteMusic";
	protected const string KEEP_SCREEN_AWAKE_KEY = "keepScreenAwake";
	protected const string FONT_SCALE_PROPORTION_KEY = "fontScaleProportion";
	protected const string COMPLETED_KEY = "completed";

	// The proportion at which the browsers use their style's own text scale.
	public static float DEFAULT_FONT_SCALE_PROPORTION = (float) System.Math.Sqrt(1.0 / 3.0);

	// Bookmarks

	/**
	 * The bookmark of the title pages, or null before one is saved.
	 */
	public static EighthContinentBookmark LoadTitleBookmark()
	{
		return LoadBookmark(TITLE_BOOKMARK_KEY_PREFIX);
	}

	public static void SaveTitleBookmark(EighthContinentBookmark bookmark)
	{
		SaveBookmark(bookmark, TITLE_BOOKMARK_KEY_PREFIX);
	}

	public static bool IsBookmarkSlotUsed(int slotIndex)
	{
		// True once SaveBookmarkSlot has written this slot; LoadBookmark checks the same flag and
		// returns null without it.
		return PlayerPrefsSerializationUtils.LoadBoolean(GetBookmarkSlotKeyPrefix(slotIndex), USED_KEY);
	}

	public static EighthContinentBookmark LoadBookmarkSlot(int slotIndex)
	{
		return LoadBookmark(GetBookmarkSlotKeyPrefix(slotIndex));
	}

	public static void SaveBookmarkSlot(EighthContinentBookmark bookmark, int slotIndex)
	{
		SaveBookmark(bookmark, GetBookmarkSlotKeyPrefix(slotIndex));
	}

	public static int GetContinueBookmarkSlotIndex()
	{
		return PlayerPrefs.GetInt(CONTINUE_BOOKMARK_SLOT_INDEX_KEY, NO_BOOKMARK_SLOT);
	}

	public static void SetContinueBookmarkSlotIndex(int slotIndex)
	{
		// Like the other setters here, this does not flush the value; Commit calls
		// PlayerPrefs.Save.
		PlayerPrefs.SetInt(CONTINUE_BOOKMARK_SLOT_INDEX_KEY, slotIndex);
	}

	protected static string GetBookmarkSlotKeyPrefix(int slotIndex)
	{
		// Slot 3 gives bookmarkSlot3., which keeps each slot's fields apart from those of the
		// other slots and the title bookmark.
		return BOOKMARK_SLOT_KEY_PREFIX + slotIndex + ".";
	}

	protected static EighthContinentBookmark LoadBookmark(string keyPrefix)
	{
		// The used flag alone decides whether a bookmark exists; without it, null is returned
		// whatever other keys are present.
		if (!PlayerPrefsSerializationUtils.LoadBoolean(keyPrefix, USED_KEY))
		{
			return null;
		}
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.Load(keyPrefix);
		return bookmark;
	}

	protected static void SaveBookmark(EighthContinentBookmark bookmark, string keyPrefix)
	{
		// The fields are written before the flag, so if Save throws, a slot not yet used still
		// reads as empty.
		bookmark.Save(keyPrefix);
		PlayerPrefsSerializationUtils.SaveBoolean(keyPrefix, USED_KEY, true);
	}

	public static void Commit()
	{
		PlayerPrefs.Save();
	}

	// Mini-game practice stats

	public static MiniGamePracticeStats LoadMiniGamePracticeStats(string key)
	{
		// Starts from one zero per difficulty name, which is what comes back when nothing has been
		// saved under this key.
		MiniGamePracticeStats stats = new MiniGamePracticeStats();
		// Only the won list's count key is checked; SaveMiniGamePracticeStats always writes all
		// three lists together.
		if (PlayerPrefs.HasKey(key + ".wonCountList.count"))
		{
			PlayerPrefsSerializationUtils.LoadIntList(key, ".wonCountList", stats.wonCountList);
			PlayerPrefsSerializationUtils.LoadIntList(key, ".playedCountList", stats.playedCountList);
			PlayerPrefsSerializationUtils.LoadIntList(key, ".bestScoreList", stats.bestScoreList);
		}
		return stats;
	}

	public static void SaveMiniGamePracticeStats(string key, MiniGamePracticeStats stats)
	{
		PlayerPrefsSerializationUtils.SaveIntList(key, ".wonCountList", stats.wonCountList);
		PlayerPrefsSerializationUtils.SaveIntList(key, ".playedCountList", stats.playedCountList);
		PlayerPrefsSerializationUtils.SaveIntList(key, ".bestScoreList", stats.bestScoreList);
	}

	// Settings

	public static bool IsWeatherEffectsEnabled()
	{
		// An absent key reads as true, so weather effects stay on until they are switched off.
		return PlayerPrefsSerializationUtils.LoadBoolean("", WEATHER_EFFECTS_ENABLED_KEY, true);
	}

	public static void SetWeatherEffectsEnabled(bool enabled)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", WEATHER_EFFECTS_ENABLED_KEY, enabled);
	}

	public static int GetPageTurnAnimation()
	{
		return PlayerPrefs.GetInt(PAGE_TURN_ANIMATION_KEY, 0);
	}

	public static void SetPageTurnAnimation(int pageTurnAnimation)
	{
		PlayerPrefs.SetInt(PAGE_TURN_ANIMATION_KEY, pageTurnAnimation);
	}

	public static bool IsPageTurnSoundEffectEnabled()
	{
		return PlayerPrefsSerializationUtils.LoadBoolean("", PAGE_TURN_SOUND_EFFECT_ENABLED_KEY, true);
	}

	public static void SetPageTurnSoundEffectEnabled(bool enabled)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", PAGE_TURN_SOUND_EFFECT_ENABLED_KEY, enabled);
	}

	public static float GetVolume()
	{
		// An unset volume reads as 1, and the same default applies to music volume.
		return PlayerPrefs.GetFloat(VOLUME_KEY, 1f);
	}

	public static void SetVolume(float volume)
	{
		PlayerPrefs.SetFloat(VOLUME_KEY, volume);
	}

	public static float GetMusicVolume()
	{
		return PlayerPrefs.GetFloat(MUSIC_VOLUME_KEY, 1f);
	}

	public static void SetMusicVolume(float volume)
	{
		PlayerPrefs.SetFloat(MUSIC_VOLUME_KEY, volume);
	}

	public static bool IsTapPagingEnabled()
	{
		return PlayerPrefsSerializationUtils.LoadBoolean("", TAP_PAGING_ENABLED_KEY, true);
	}

	public static void SetTapPagingEnabled(bool enabled)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", TAP_PAGING_ENABLED_KEY, enabled);
	}

	public static bool IsSwipePagingEnabled()
	{
		return PlayerPrefsSerializationUtils.LoadBoolean("", SWIPE_PAGING_ENABLED_KEY, true);
	}

	public static void SetSwipePagingEnabled(bool enabled)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", SWIPE_PAGING_ENABLED_KEY, enabled);
	}

	public static bool IsMuteSound()
	{
		// Both mutes, and the keep-awake setting, default to false when never stored.
		return PlayerPrefsSerializationUtils.LoadBoolean("", MUTE_SOUND_KEY, false);
	}

	public static void SetMuteSound(bool mute)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", MUTE_SOUND_KEY, mute);
	}

	public static bool IsMuteMusic()
	{
		return PlayerPrefsSerializationUtils.LoadBoolean("", MUTE_MUSIC_KEY, false);
	}

	public static void SetMuteMusic(bool mute)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", MUTE_MUSIC_KEY, mute);
	}

	public static bool IsKeepScreenAwake()
	{
		return PlayerPrefsSerializationUtils.LoadBoolean("", KEEP_SCREEN_AWAKE_KEY, false);
	}

	public static void SetKeepScreenAwake(bool keepScreenAwake)
	{
		PlayerPrefsSerializationUtils.SaveBoolean("", KEEP_SCREEN_AWAKE_KEY, keepScreenAwake);
	}

	public static float GetFontScaleProportion()
	{
		// When unset, this falls back to the square root of one third, about 0.577; there is no
		// setter for it in this class.
		return PlayerPrefs.GetFloat(FONT_SCALE_PROPORTION_KEY, DEFAULT_FONT_SCALE_PROPORTION);
	}

	public static void SetCompleted(bool completed)
	{
		// This class only writes the completed flag; it has no method that reads it back.
		PlayerPrefsSerializationUtils.SaveBoolean("", COMPLETED_KEY, completed);
	}
}

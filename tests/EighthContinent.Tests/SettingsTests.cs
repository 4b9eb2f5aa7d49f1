/*
 * These tests drive the settings dialog on a fresh prefs file. They check that audio, page-turn,
 * paging, screen-sleep and weather settings take effect immediately. After Application.Quit and a
 * new Game.Start on the same file, they check the settings are read back. The helpers open the
 * dialog, switch between its pages through the radio buttons, find the nth-lowest element of a
 * kind on screen, and read the single music track playing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The settings dialog: each setting changes at once what it governs, and is kept over a restart.
public class SettingsTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	static void OpenSettings()
	{
		Game.TapTouchable("settings_icon");
		Assert.True(Game.Shows("Mute sound"));
	}

	// The settings go over three pages of the dialog: its page indicators are the radio buttons.
	static void ShowSettingsPage(int page)
	{
		// Page 0 taps the selected button. Page n takes the (n-1)th of the unselected buttons,
		// ordered bottom to top and then left to right. This matches moving forward from the first
		// page, e.g. page 2 picks the second unselected button.
		FutileHost.Tap(Lowest(page == 0 ? "radio_button_selected" : "radio_button", page == 0 ? 0 : page - 1));
		FutileHost.Wait(0.5f);
	}

	static Vector2 Lowest(string element, int index)
	{
		// ElementAt throws when fewer than index + 1 elements of that kind are shown.
		return FutileHost.DescribeScreen().Where(l => l.StartsWith("[" + element + "]"))
			.Select(Game.Position)
			.OrderBy(p => p.y).ThenBy(p => p.x).ElementAt(index);
	}

	static string Music()
	{
		// Single fails unless exactly one music track is playing.
		return AudioSource.DescribePlaying().Single(s => s.StartsWith("sounds/music"));
	}

	[Fact]
	public void SoundAndMusicMutesAndVolumesApplyAtOnceAndAreKept()
	{
		Game.Start(prefsFile);
		FutileHost.Wait(10f);
		Assert.Contains("(volume 1, looping)", Music());
		OpenSettings();
		// a tap in the middle of the music slider sets half volume
		FutileHost.Tap(Lowest("option_button", 0));
		FutileHost.Wait(0.1f);
		Assert.Contains("(volume 0.5, looping)", Music());
		Game.Tap("Mute music");
		Assert.Contains("(volume 0, looping)", Music());
		// The next-lowest option button sets the sound volume, which the restart below reads back
		// as 0.5.
		FutileHost.Tap(Lowest("option_button", 1));
		Game.Tap("Mute sound");
		Game.Behaviour.ShowDialog(DialogId.NONE);

		// This call drains the sounds started so far, so the next check sees only those started by
		// the tap.
		AudioSource.TakeStartedSounds();
		Game.Tap("Extras");
		Assert.DoesNotContain(AudioSource.TakeStartedSounds(), s => s.StartsWith("sounds/page_turn"));

		// Quitting and starting again on the same prefs file proves the settings were stored, not
		// just applied.
		Application.Quit();
		Game.Start(prefsFile);
		Assert.True(Preferences.IsMuteSound());
		Assert.True(Preferences.IsMuteMusic());
		// The volumes are compared to two decimal places.
		Assert.Equal(0.5f, Preferences.GetMusicVolume(), 2);
		Assert.Equal(0.5f, Preferences.GetVolume(), 2);
		OpenSettings();
		Game.Tap("Mute sound");
		Game.Behaviour.ShowDialog(DialogId.NONE);
		Game.Tap("Extras");
		// Once unmuted, the page turn plays at the stored 0.5 sound volume.
		Assert.Contains("sounds/page_turn (volume 0.5)", AudioSource.TakeStartedSounds());
	}

	[Fact]
	public void PageTurnSoundAndAnimationSettingsGovernTheTurn()
	{
		Game.Start(prefsFile);
		OpenSettings();
		Game.Tap("Mute page-turn sound");
		ShowSettingsPage(1);
		Game.Tap("None");
		Game.Behaviour.ShowDialog(DialogId.NONE);
		AudioSource.TakeStartedSounds();

		Game.Tap("Extras");
		Assert.DoesNotContain(AudioSource.TakeStartedSounds(), s => s.StartsWith("sounds/page_turn"));
		Assert.False(Preferences.IsPageTurnSoundEffectEnabled());
		// The "None" animation choice reads back as value 2.
		Assert.Equal(2, Preferences.GetPageTurnAnimation());

		// With the sound on again but no animation, the page is set without a turn.
		Preferences.SetPageTurnSoundEffectEnabled(true);
		Game.Tap("Back to the title");
		Assert.DoesNotContain(AudioSource.TakeStartedSounds(), s => s.StartsWith("sounds/page_turn"));
		// With animation 1 and the sound re-enabled, the turn plays its sound again.
		Preferences.SetPageTurnAnimation(1);
		Game.Tap("Extras");
		Assert.Contains(AudioSource.TakeStartedSounds(), s => s.StartsWith("sounds/page_turn"));
	}

	[Fact]
	public void PagingScreenAndWeatherSettingsApplyAndAreKept()
	{
		Game.Start(prefsFile);
		FutileHost.Wait(1f);
		// At start, with weather effects on, the ash layer has children.
		Assert.True(AshManager.INSTANCE.GetChildCount() > 0);
		OpenSettings();
		ShowSettingsPage(1);
		Game.Tap("Tap to turn pages");
		Assert.False(Game.Behaviour.singlePageBrowser.isTapPagingEnabled);
		Assert.False(Game.Behaviour.doublePageBrowser.isTapPagingEnabled);
		Game.Tap("Swipe to turn pages");
		Assert.False(Game.Behaviour.doublePageBrowser.isSwipePagingEnabled);
		Game.Tap("Keep screen awake");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		ShowSettingsPage(2);
		Game.Tap("Weather effects");
		Game.Behaviour.ShowDialog(DialogId.NONE);
		// Six seconds after weather effects are turned off, no ash remains.
		FutileHost.Wait(6f);
		Assert.Equal(0, AshManager.INSTANCE.GetChildCount());

		Application.Quit();
		// The sleep timeout is reset before restarting, so NeverSleep afterwards shows it was
		// reapplied from the stored setting.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		Game.Start(prefsFile);
		Assert.False(Game.Behaviour.singlePageBrowser.isTapPagingEnabled);
		Assert.False(Game.Behaviour.singlePageBrowser.isSwipePagingEnabled);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False(Preferences.IsWeatherEffectsEnabled());
	}
}

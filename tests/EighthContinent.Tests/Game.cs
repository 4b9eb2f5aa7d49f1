using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Starts the game as the example does (a scene with Futile and the game's behaviour on the stand-in
// player loop) and drives it with the stand-ins' touch helpers.
public static class Game
{
	public static string NewPrefsFile()
	{
		// GetTempFileName creates a new, empty file with a unique name.
		return Path.GetTempFileName();
	}

	// Starts the game, as a new run of the program on the PlayerPrefs file, and waits for the game screen.
	public static void Start(string prefsFile, int width = 1024, int height = 768)
	{
		// The reset comes first so that the objects of the last run are gone before the new scene
		// is built.
		PlayerLoop.Reset();
		PlayerPrefs.Open(prefsFile);
		AudioSource.TakeStartedSounds();
		Screen.SetResolution(width, height, false);
		GameObject scene = new GameObject("EighthContinent");
		scene.AddComponent<Futile>();
		scene.AddComponent<EighthContinentBehaviour>();
		// Long enough for the title screen to appear.
		FutileHost.Wait(2.5f);
	}

	public static EighthContinentBehaviour Behaviour { get { return EighthContinentBehaviour.INSTANCE; } }
	public static EighthContinentBookmark Bookmark { get { return EighthContinentBehaviour.INSTANCE.currentBookmark; } }

	public static bool Shows(string text)
	{
		return Futile.stage.FindVisibleLabel(text) != null;
	}

	public static void Tap(string text)
	{
		Assert.True(FutileHost.Tap(text), "no visible label holds \"" + text + "\": " + string.Join(" | ", FutileHost.DescribeScreen()));
		FutileHost.Wait(1f);
	}

	// Taps the button of the current page's option that leads to the page.
	public static void Choose(string pageId)
	{
		Option option = Behaviour.story.GetPage(Bookmark.GetCurrentPageId()).GetOptionList().First(o => o.GetTargetPageId() == pageId);
		// A button may show only the start of the option's text, so the longest visible label that
		// the text starts with is taken.
		FLabel label = Futile.stage.GetVisibleLabels().Where(l => option.GetText().StartsWith(l.text)).OrderByDescending(l => l.text.Length).FirstOrDefault();
		Assert.True(label != null, "no option to " + pageId + " on screen: " + string.Join(" | ", FutileHost.DescribeScreen()));
		FutileHost.Tap(label.GetGlobalCentre());
		FutileHost.Wait(1f);
		// The tap must actually lead to the page.
		Assert.Equal(pageId, Bookmark.GetCurrentPageId());
	}

	// Taps a slot of the list of bookmarks (its "<Empty>" or its name and chapter) to choose it.
	public static void TapBookmarkSlot(int slot)
	{
		// Slots are the "<Empty>" and name-and-chapter labels in screen order; ElementAt throws
		// when fewer are shown.
		FutileHost.Tap(Futile.stage.GetVisibleLabels().Where(l => l.text == "<Empty>" || l.text.Contains("  -  ")).ElementAt(slot).GetGlobalCentre());
	}

	// From the title: a new game in the slot, on to page 001.
	public static void StartNewGame(int slot)
	{
		Tap("New game");
		Tap("Choose your bookmark");
		TapBookmarkSlot(slot);
		Tap("Use selected slot");
		Tap("Begin your adventure");
	}

	// From the title: a new game played on to page 045, where the PDA is given.
	public static void PlayTo045()
	{
		StartNewGame(0);
		foreach (string pageId in new[] { "027", "002", "028", "030", "031", "034", "077", "035", "037", "038", "040", "003", "004", "007", "008", "009", "010", "011", "045" }) {
			Choose(pageId);
		}
	}

	// The centre of the first touchable image of the element that the screen shows.
	public static Vector2 Touchable(string element)
	{
		return Position(FutileHost.DescribeScreen().First(l => l.StartsWith("[" + element + "]")));
	}

	// The place that a line of the screen's description ends with.
	public static Vector2 Position(string line)
	{
		// A line ends in "@ (x, y)"; "... @ (512.5, 300)" gives (512.5, 300).
		string[] xy = line.Substring(line.IndexOf("@ (") + 3).TrimEnd(')').Split(',');
		return new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
	}

	public static void TapTouchable(string element)
	{
		FutileHost.Tap(Touchable(element));
		FutileHost.Wait(1f);
	}

	// Every node under the container, in draw order.
	public static System.Collections.Generic.IEnumerable<FNode> Nodes(FContainer container)
	{
		for (int i = 0; i < container.GetChildCount(); i++) {
			FNode child = container.GetChildAt(i);
			yield return child;
			if (child is FContainer) {
				foreach (FNode node in Nodes((FContainer) child)) {
					yield return node;
				}
			}
		}
	}
}

/**
 * Start a timer. Convenience wrapper for Bookmark.StartTimer() used in xml file.
 */
public class StartTimerPageVisitAction : PageVisitAction {
	
	private string name;

	private int length;

	private string expiredPageId;

	/// <summary>
	/// Without a page id, this timer gives StepTimers no page when it expires.
	/// </summary>
	public StartTimerPageVisitAction (string name, int length) : this (name, length, null) {
	}

	public StartTimerPageVisitAction (string name, int length, string expiredPageId) {
		this.name = name;
		this.length = length;
		this.expiredPageId = expiredPageId;
	}

	/// <summary>
	/// Builds a fresh Timer on each call, so revisiting the page adds a new entry alongside any
	/// timer already running under that name.
	/// </summary>
	public void PerformAction (Bookmark bookmark) {
		Timer timer = new Timer(name, length, expiredPageId);
		bookmark.StartTimer(timer);
	}
}

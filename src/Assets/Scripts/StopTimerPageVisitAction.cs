/**
 * Stop a timer. Convenience wrapper for Bookmark.StopTimer() used in xml file.
 */
public class StopTimerPageVisitAction : PageVisitAction {
	
	private string name;
	
	public StopTimerPageVisitAction(string name) {
		this.name = name;
	}

	public void PerformAction(Bookmark bookmark) {
		// Stops by name only, so the name must match the started timer's.
		bookmark.StopTimer(name);
	}
}

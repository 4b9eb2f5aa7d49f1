/**
 * Sets a flag. Convenience wrapper for Bookmark.SetFlag() used in xml file.
 */
public class SetFlagPageVisitAction : PageVisitAction {
	
	protected string flagName;
	
	public SetFlagPageVisitAction(string flagName) {
		this.flagName = flagName;
	}

	public void PerformAction(Bookmark bookmark) {
		// The same stored flag name is set on every run.
		bookmark.SetFlag(flagName);
	}
}

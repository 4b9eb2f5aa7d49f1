/**
 * Un-sets a flag. Convenience wrapper for Bookmark.UnsetFlag() used in xml file.
 */
public class UnsetFlagPageVisitAction : PageVisitAction {
	
	protected string flagName;
	
	public UnsetFlagPageVisitAction(string flagName) {
		this.flagName = flagName;
	}

	public void PerformAction(Bookmark bookmark) {
		// Counterpart of SetFlagPageVisitAction for the same flag name.
		bookmark.UnsetFlag(flagName);
	}
}

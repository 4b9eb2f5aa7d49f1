/**
 * Is told which page the player chose to go to.
 */
public interface OptionSelectionListener {
	/// <summary>
	/// Receives the chosen page's id, not the option itself.
	/// </summary>
	void OptionSelected(string pageId);
}

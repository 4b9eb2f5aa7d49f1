/**
 * Represents an option, that is a choice the player can make on a Page (e.g.
 * "go North").
 */
public class Option {
	
	/// <summary>
	/// Text of the choice.
	/// </summary>
	protected string text;
	
	/// <summary>
	/// Id of the page this option leads to.
	/// </summary>
	protected string targetPageId;
	
	/// <summary>
	/// Left null by the parameterless and two-argument constructors.
	/// </summary>
	protected OptionCondition condition;
	
	public Option() {
	}
	
	public Option(string text, string targetPageId) {
		this.text = text;
		this.targetPageId = targetPageId;
	}
	
	public Option(string text, string targetPageId, OptionCondition condition) {
		this.text = text;
		this.targetPageId = targetPageId;
		this.condition = condition;
	}
	
	public string GetText() {
		return text;
	}
	
	public void SetText(string text) {
		this.text = text;
	}
	
	public string GetTargetPageId() {
		return targetPageId;
	}
	
	public void SetTargetPageId(string targetPageId) {
		this.targetPageId = targetPageId;
	}
	
	public OptionCondition GetCondition() {
		return condition;
	}
	
	public void SetCondition(OptionCondition condition) {
		this.condition = condition;
	}
}

public interface Achievement
{
	string GetId();
	string GetName();
	string GetDescription();
	string GetIconElementName();
	/// <summary>
	/// Decides from the bookmark's state alone whether the unlock conditions hold.
	/// </summary>
	bool CheckUnlockConditionsMet(Bookmark bookmark);
}

public class BodyLessThanOptionCondition : OptionCondition
{
	protected int bodyLessThan;

	public BodyLessThanOptionCondition(int bodyLessThan)
	{
		this.bodyLessThan = bodyLessThan;
	}

	/// <summary>
	/// Strict comparison: body points equal to the limit do not meet it.
	/// </summary>
	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentBodyPoints() < this.bodyLessThan;
	}
}

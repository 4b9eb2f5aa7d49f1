public class BodyMoreThanOptionCondition : OptionCondition
{
	protected int limit;

	public BodyMoreThanOptionCondition(int limit)
	{
		this.limit = limit;
	}

	/// <summary>
	/// Strict comparison: body points equal to the limit do not meet it.
	/// </summary>
	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentBodyPoints() > this.limit;
	}
}

public class AlterCashPageVisitAction : PageVisitAction
{
	protected int delta;

	public AlterCashPageVisitAction(int delta)
	{
		this.delta = delta;
	}

	/// <summary>
	/// Delta may be negative; this action does no range checking of its own.
	/// </summary>
	public void PerformAction(Bookmark bookmark)
	{
		bookmark.AlterCash(this.delta);
	}
}

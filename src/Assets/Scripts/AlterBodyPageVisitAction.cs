public class AlterBodyPageVisitAction : PageVisitAction
{
	protected int delta;

	public AlterBodyPageVisitAction(int delta)
	{
		this.delta = delta;
	}

	/// <summary>
	/// Delta may be negative; this action does no range checking of its own.
	/// </summary>
	public void PerformAction(Bookmark bookmark)
	{
		bookmark.AlterCurrentBodyPoints(this.delta);
	}
}

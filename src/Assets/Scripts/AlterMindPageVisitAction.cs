public class AlterMindPageVisitAction : PageVisitAction
{
	protected int delta;
	
	public AlterMindPageVisitAction(int delta)
	{
		this.delta = delta;
	}
    
	/// <summary>
	/// Delta may be negative; this action does no range checking of its own.
	/// </summary>
	public void PerformAction(Bookmark bookmark)
	{
		bookmark.AlterCurrentMindPoints(this.delta);
	}
}

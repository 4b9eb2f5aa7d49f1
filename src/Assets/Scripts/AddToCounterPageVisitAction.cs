public class AddToCounterPageVisitAction : PageVisitAction
{
	protected string _counterName;
	protected int _addValue;

	public AddToCounterPageVisitAction(string counterName, int addValue)
	{
		this._counterName = counterName;
		this._addValue = addValue;
	}

	/// <summary>
	/// Name and value go straight to the bookmark; nothing is checked here.
	/// </summary>
	public void PerformAction(Bookmark bookmark)
	{
		bookmark.AddToCounter(this._counterName, this._addValue);
	}

}

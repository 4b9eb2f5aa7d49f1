/**
 * Description: True if the counter is less than the specified limit.
 */
public class CounterLessThanOptionCondition : OptionCondition {
	protected string _counterName;
	protected int _limit;

	public CounterLessThanOptionCondition(string counterName, int limit) {
		_counterName = counterName;
		_limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Strict comparison: a counter equal to the limit fails, so limit 3 allows at most 2.
		return (bookmark.GetCounter (_counterName) < _limit);
	}
}

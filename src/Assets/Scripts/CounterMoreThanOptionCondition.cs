/**
 * Description: True if the counter is more than the specified limit.
 */
public class CounterMoreThanOptionCondition : OptionCondition {
	protected string _counterName;
	protected int _limit;

	public CounterMoreThanOptionCondition(string counterName, int limit) {
		_counterName = counterName;
		_limit = limit;
	}

	public bool IsMet(Bookmark bookmark) {
		// Strict comparison: a counter equal to the limit fails, so limit 2 needs at least 3.
		return (bookmark.GetCounter (_counterName) > _limit);
	}
}

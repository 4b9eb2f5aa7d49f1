/**
 * Description: True if the counter is equal to a certain
 * value.
 */
public class CounterEqualToOptionCondition : OptionCondition {
	protected string _counterName;
	protected int _value;

	public CounterEqualToOptionCondition(string counterName, int value) {
		_counterName = counterName;
		_value = value;
	}

	public bool IsMet(Bookmark bookmark) {
		// Exact match only; for example, value 3 fails when the counter is 4.
		return (bookmark.GetCounter (_counterName) == _value);
	}
}

/**
 * Description: True if the specified timer has expired.
 */
public class TimerExpiredOptionCondition : OptionCondition {
	
	protected string timerName;
	
	public TimerExpiredOptionCondition(string timerName) {
		this.timerName = timerName;
	}
	
	public bool IsMet(Bookmark bookmark) {
		// Exact negation of TimerNotExpiredOptionCondition for the same timer name.
		return bookmark.IsTimerExpired(timerName);
	}
}

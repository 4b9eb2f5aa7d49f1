/**
 * Description: True if the specified timer has not expired.
 */
public class TimerNotExpiredOptionCondition : OptionCondition {
	
	protected string timerName;
	
	public TimerNotExpiredOptionCondition(string timerName) {
		this.timerName = timerName;
	}
	
	public bool IsMet(Bookmark bookmark) {
		// Exact negation of TimerExpiredOptionCondition for the same timer name.
		return (!bookmark.IsTimerExpired(timerName));
	}
}

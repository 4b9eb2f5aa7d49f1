/**
 * A timer has a name and a length in time units. When the timer's
 * time has run out, the timer is considered expired.
 */
public class Timer : PlayerPrefsSerializable {
	
	private string name;
	
	private int length;

	private string expiredPageId;

	public Timer() {
	}

	public Timer(string name, int length) : this(name, length, null) {
	}
	
	public Timer (string name, int length, string expiredPageId) {
		this.name = name;
		this.length = length;

		this.expiredPageId = expiredPageId;
	}
	
	public string GetName() {
		return name;
	}
	
	public void SetName(string name) {
		this.name = name;
	}
	
	public int GetLength() {
		return length;
	}
	
	public void SetLength(int length) {
		this.length = length;
	}

	public string GetExpiredPageId() {
		return expiredPageId;
	}

	public void SetExpiredPageId(string expiredPageId) {
		this.expiredPageId = expiredPageId;
	}

	/**
	 * Takes away time from length. Returns true if expired.
	 */
	public bool Step(int timeUnits) {
		// Expires only once length drops below zero. Length 2 stepped by 2 leaves 0 and is not
		// expired; one more step expires it.
		length -= timeUnits;
		
		if (length < 0) {
			return true;
		}
		
		return false;
	}
	
	public void Save(string keyPrefix) {
		PlayerPrefsSerializationUtils.SaveString(
			keyPrefix,
			"name",
			name);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"length",
			length);
		// expiredPageId may be null for timers without an expiry page.
		PlayerPrefsSerializationUtils.SaveString(
			keyPrefix,
			"expiredPageId",
			expiredPageId);
	}
	
	/// <summary>
	/// Reads the same three keys Save writes; renaming a key in one method breaks existing saves.
	/// </summary>
	public void Load(string keyPrefix) {
		name = PlayerPrefsSerializationUtils.LoadString(
			keyPrefix,
			"name");
		length = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"length");
		expiredPageId = PlayerPrefsSerializationUtils.LoadString(
			keyPrefix,
			"expiredPageId");
	}
}

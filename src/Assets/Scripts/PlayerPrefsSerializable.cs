/**
 * An object that can save itself to, and load itself from, PlayerPrefs under
 * a key prefix.
 */
public interface PlayerPrefsSerializable {
	/// <summary>
	/// Implementations append their own key names to keyPrefix. The utils pass it ending in a dot.
	/// </summary>
	void Save(string keyPrefix);
	void Load(string keyPrefix);
}

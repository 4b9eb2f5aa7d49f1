/*
 * Holds the player's saved game state: name, body and mind points, cash, current page, inventory,
 * visited pages, running timers, deck, flags, counters and unlocked achievements. It writes this
 * state to PlayerPrefs, or reads it back, under a key prefix chosen by the caller. Page visit
 * actions and option conditions read and change it through its methods. Timers and counters are
 * each kept as two parallel lists, a name list and a value list, whose indexes must stay aligned.
 * Save and Load use the same sub-keys, so a new field needs a matching entry in both.
 */
using System;
using System.Collections.Generic;

/**
 * Represents the current state of the player (HP, mindpoints) and
 * the story (the current page id). If the app saves this object,
 * the player can continue from where they left off.
 */
public class Bookmark : PlayerPrefsSerializable {

	protected string _name;

	protected int _maxBodyPoints;
	protected int _currentBodyPoints;

	protected int _maxMindPoints;
	protected int _currentMindPoints;

	protected int _cash;

	protected string _currentPageId;

	protected Inventory _inventory;

	protected List<string> _visitedPageIdList;

	/// <summary>
	/// Parallel to _timerList: entry i is the name of timer i. Every add or remove must touch both
	/// lists at the same index, as StartTimer, StopTimer and StepTimers do.
	/// </summary>
	protected List<string> _timerNameList;
	protected List<Timer> _timerList;

	/// <summary>
	/// Set to the current time at construction and on every Save; Load restores it from stored
	/// ticks.
	/// </summary>
	protected DateTime _timestamp;
	
	protected Deck _deck;
	
	protected List<string> _flagList;
	
	/// <summary>
	/// Parallel to _counterList by index; a name appears at most once because AddToCounter only
	/// appends when IndexOf finds none.
	/// </summary>
	protected List<string> _counterNameList;
	protected List<int> _counterList;

	protected List<string> _achievementIdList;

	public Bookmark() {
		_inventory = new Inventory();

		_visitedPageIdList = new List<string>();

		_timerNameList = new List<string>();
		_timerList = new List<Timer>();

		_timestamp = DateTime.Now;
		
		_flagList = new List<string>();
		
		_counterNameList = new List<string>();
		_counterList = new List<int>();

		_achievementIdList = new List<string>();
	}

	public string name {
		get { return _name; }
		set { _name = value; }
	}

	public int GetMaxBodyPoints() {
		return _maxBodyPoints;
	}

	public void SetMaxBodyPoints(int maxBodyPoints) {
		_maxBodyPoints = maxBodyPoints;
	}

	public int GetCurrentBodyPoints() {
		return _currentBodyPoints;
	}

	public void SetCurrentBodyPoints(int currentBodyPoints) {
		_currentBodyPoints = currentBodyPoints;
	}

	/// <summary>
	/// Adds delta and caps the result at _maxBodyPoints; there is no lower bound, so points can
	/// reach zero or below. Example: max 10, current 8, delta +5 gives 10.
	/// </summary>
	public virtual void AlterCurrentBodyPoints(int delta) {
		_currentBodyPoints += delta;

		if (_currentBodyPoints > _maxBodyPoints) {
			_currentBodyPoints = _maxBodyPoints;
		}
	}

	public int GetMaxMindPoints() {
		return _maxMindPoints;
	}

	public void SetMaxMindPoints(int maxMindPoints) {
		_maxMindPoints = maxMindPoints;
	}

	public int GetCurrentMindPoints() {
		return _currentMindPoints;
	}

	public void SetCurrentMindPoints(int currentMindPoints) {
		_currentMindPoints = currentMindPoints;
	}

	/// <summary>
	/// Same rule as body points: capped at _maxMindPoints, with no lower bound.
	/// </summary>
	public virtual void AlterCurrentMindPoints(int delta) {
		_currentMindPoints += delta;

		if (_currentMindPoints > _maxMindPoints) {
			_currentMindPoints = _maxMindPoints;
		}
	}

	public int GetCash() {
		return _cash;
	}

	public void SetCash(int cash) {
		_cash = cash;
	}

	/// <summary>
	/// Unlike the point values, cash is floored at zero rather than capped: cash 5 with delta -8
	/// gives 0.
	/// </summary>
	public virtual void AlterCash(int delta) {
		_cash += delta;

		if (_cash < 0) {
			_cash = 0;
		}
	}

	public string GetCurrentPageId() {
		return _currentPageId;
	}

	public void SetCurrentPageId(string currentPageId) {
		_currentPageId = currentPageId;
	}

	public Inventory GetInventory() {
		return _inventory;
	}

	public void SetInventory(Inventory inventory) {
		_inventory = inventory;
	}

	public bool IsPageVisited(string pageId) {
		return _visitedPageIdList.Contains(pageId);
	}

	/// <summary>
	/// Keeps the visited list free of duplicates, so GetPageVisitCount counts distinct pages.
	/// </summary>
	public void RecordPageVisited(string pageId) {
		if (!IsPageVisited(pageId)) {
			_visitedPageIdList.Add(pageId);
		}
	}

	public int GetPageVisitCount() {
		return _visitedPageIdList.Count;
	}

	/// <summary>
	/// There is no check for an existing timer with the same name; starting one twice yields two
	/// entries, and StopTimer removes only the first match.
	/// </summary>
	public void StartTimer(Timer timer) {
		_timerNameList.Add(timer.GetName());
		_timerList.Add(timer);
	}

	public void StopTimer(string name) {
		int index = _timerNameList.IndexOf(name);
		if (index != -1) {
			_timerNameList.RemoveAt(index);
			_timerList.RemoveAt(index);
		}
	}

	/// <summary>
	/// Steps every running timer, removes those that expired and returns the first non-null expired
	/// page id in list order, or null. Decrementing i after a removal keeps the loop from skipping
	/// the element shifted into slot i. Timer.Step reports expiry only below zero, so a timer of
	/// length 2 stepped by 1 goes 1, 0, -1 and expires on the third call.
	/// </summary>
	public string StepTimers(int timeUnits) {
		string firstExpiredPageId = null;

		for (int i = 0; i < _timerList.Count; i++) {
			Timer timer = _timerList[i];
			bool expired = timer.Step(timeUnits);
			if (expired) {
				if (firstExpiredPageId == null) {
					firstExpiredPageId = timer.GetExpiredPageId();
				}
				_timerNameList.RemoveAt(i);
				_timerList.RemoveAt(i);
				i--;
			}
		}

		return firstExpiredPageId;
	}

	/// <summary>
	/// Returns true for any name not in the running list, which covers timers that were stopped,
	/// stepped past expiry, or never started.
	/// </summary>
	public bool IsTimerExpired(string name) {
		int index = _timerNameList.IndexOf(name);

		return (index == -1);
	}
	
	public Deck deck {
		get { return _deck; }
		set { _deck = value; }
	}
	
	public bool IsFlagged(string flagName) {
		return _flagList.Contains(flagName);
	}
	
	public void SetFlag(string flagName) {
		if (!IsFlagged(flagName)) {
			_flagList.Add(flagName);
		}
	}
	
	public void UnsetFlag(string flagName) {
		_flagList.Remove(flagName);
	}
	
	/// <summary>
	/// A new name is created holding addValue, so a counter starts from an implied zero. Example:
	/// adding 3 and then -1 gives 2.
	/// </summary>
	public void AddToCounter(string name, int addValue) {
		int counterIndex = _counterNameList.IndexOf(name);
		if (counterIndex == -1) {
			_counterNameList.Add(name);
			_counterList.Add(addValue);
		} else {
			_counterList[counterIndex] += addValue;
		}
	}
	
	/// <summary>
	/// Unknown counters read as 0.
	/// </summary>
	public int GetCounter(string name) {
		int value = 0;
		int counterIndex = _counterNameList.IndexOf(name);
		if (counterIndex != -1) {
			value = _counterList[counterIndex];
		}
		
		return value;
	}

	public List<string> achievementIdList {
		get { return _achievementIdList; }
	}
	
	/// <summary>
	/// Appends without checking for an existing entry, so the same id can be stored more than once.
	/// </summary>
	public void RecordAchievementUnlocked(string achievementId) {
		_achievementIdList.Add(achievementId);
	}
	
	public bool IsAchievementUnlocked(string achievementId) {
		return _achievementIdList.Contains(achievementId);
	}
	
	/// <summary>
	/// Refreshes _timestamp first so that the saved time is the moment of saving. Each field goes
	/// under keyPrefix with its own sub-key; the timestamp is stored as its Ticks written to a
	/// string.
	/// </summary>
	public virtual void Save(string keyPrefix) {
		_timestamp = DateTime.Now;
		
		PlayerPrefsSerializationUtils.SaveString(
			keyPrefix,
			"name",
			_name);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"maxBodyPoints",
			_maxBodyPoints);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"currentBodyPoints",
			_currentBodyPoints);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"maxMindPoints",
			_maxMindPoints);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"currentMindPoints",
			_currentMindPoints);
		PlayerPrefsSerializationUtils.SaveInt(
			keyPrefix,
			"cash",
			_cash);
		PlayerPrefsSerializationUtils.SaveString(
			keyPrefix,
			"currentPageId",
			_currentPageId);
		PlayerPrefsSerializationUtils.SaveSerializableItem(
			keyPrefix,
			"inventory",
			_inventory);
		PlayerPrefsSerializationUtils.SaveStringList(
			keyPrefix,
			"visitedPageIdList",
			_visitedPageIdList);
		
		PlayerPrefsSerializationUtils.SaveStringList(
			keyPrefix,
			"timerNameList",
			_timerNameList);
		PlayerPrefsSerializationUtils.SaveSerializableList(
			keyPrefix,
			"timerList",
			_timerList);
		
		PlayerPrefsSerializationUtils.SaveString(
			keyPrefix,
			"timestamp",
			_timestamp.Ticks.ToString());
		
		PlayerPrefsSerializationUtils.SaveSerializableItem(
			keyPrefix,
			"deck",
			this.deck);
		
		PlayerPrefsSerializationUtils.SaveStringList(
			keyPrefix,
			"flagList",
			_flagList);
		
		PlayerPrefsSerializationUtils.SaveStringList(
			keyPrefix,
			"counterNameList",
			_counterNameList);
		PlayerPrefsSerializationUtils.SaveIntList(
			keyPrefix,
			"counterList",
			_counterList);

		PlayerPrefsSerializationUtils.SaveStringList (
			keyPrefix,
			"achievementIdList",
			_achievementIdList);
	}
	
	/// <summary>
	/// Reads back the sub-keys written by Save. Inventory and deck are replaced by what the helpers
	/// return, while the list fields are passed in to be filled by the helpers rather than
	/// replaced.
	/// </summary>
	public virtual void Load(string keyPrefix) {
		_name = PlayerPrefsSerializationUtils.LoadString(
			keyPrefix,
			"name");
		_maxBodyPoints = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"maxBodyPoints");
		_currentBodyPoints = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"currentBodyPoints");
		_maxMindPoints = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"maxMindPoints");
		_currentMindPoints = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"currentMindPoints");
		_cash = PlayerPrefsSerializationUtils.LoadInt(
			keyPrefix,
			"cash");
		_currentPageId = PlayerPrefsSerializationUtils.LoadString(
			keyPrefix,
			"currentPageId");
		_inventory = (Inventory) PlayerPrefsSerializationUtils.LoadSerializableItem(
			keyPrefix,
			"inventory");
		PlayerPrefsSerializationUtils.LoadStringList(
			keyPrefix,
			"visitedPageIdList",
			_visitedPageIdList);
		
		PlayerPrefsSerializationUtils.LoadStringList(
			keyPrefix,
			"timerNameList",
			_timerNameList);
		// Type.GetType with the bare name "Timer" gives the helper the class to create for each
		// stored timer.
		PlayerPrefsSerializationUtils.LoadSerializableList(
			keyPrefix,
			"timerList",
			Type.GetType("Timer"),
			_timerList);
		
		string timestampTicksString = PlayerPrefsSerializationUtils.LoadString(
			keyPrefix,
			"timestamp");
		// A missing or empty timestamp falls back to the current time; a non-numeric value makes
		// long.Parse throw.
		if ((timestampTicksString != null) && (timestampTicksString.Length > 0)) {
			_timestamp = new DateTime(long.Parse(timestampTicksString));
		} else {
			_timestamp = DateTime.Now;
		}
		
		this.deck = (Deck) PlayerPrefsSerializationUtils.LoadSerializableItem(
			keyPrefix,
			"deck");
		
		PlayerPrefsSerializationUtils.LoadStringList(
			keyPrefix,
			"flagList",
			_flagList);
		
		PlayerPrefsSerializationUtils.LoadStringList(
			keyPrefix,
			"counterNameList",
			_counterNameList);
		PlayerPrefsSerializationUtils.LoadIntList(
			keyPrefix,
			"counterList",
			_counterList);

		PlayerPrefsSerializationUtils.LoadStringList (
			keyPrefix,
			"achievementIdList",
			_achievementIdList);

	}
	
	public DateTime timestamp {
		get { return _timestamp; }
		set { _timestamp = value; }
	}
}

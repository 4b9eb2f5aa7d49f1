/*
 * Extends the base bookmark with a journal list, decryption charges and an in-fight flag, and
 * softens damage so a small hit cannot bring body or mind points to zero. Save writes the base
 * data first and then the two added fields. Load reads them back in the same order. The in-fight
 * flag is never written, and Load always resets it to false. A static helper turns the highest
 * chapter flag set on any bookmark into a display label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EighthContinentBookmark : Bookmark
{
	// Flag strings
	public const string FLAG_JUST_LOADED = "just_loaded";
	public const string FLAG_AUTOSAVE = "autosave";
	public const string FLAG_DEAD = "dead";
	public const string FLAG_PDA = "pda";
	public const string FLAG_CHAPTER_1 = "ch_1";
	public const string FLAG_CHAPTER_2 = "ch_2";
	public const string FLAG_CHAPTER_3 = "ch_3";
	public const string FLAG_CHAPTER_4 = "ch_4";
	public const string FLAG_CHAPTER_5 = "ch_5";
	public const string FLAG_CHAPTER_6 = "ch_6";
	public const string FLAG_CHAPTER_7 = "ch_7";
	public const string FLAG_CHAPTER_8 = "ch_8";
	public const string FLAG_CHAPTER_9 = "ch_9";
	public const string FLAG_CHAPTER_10 = "ch_10";
	public const string FLAG_CHAPTER_EPILOGUE = "epilogue";
	public const string FLAG_TITLE = "title";
	
	// Counter strings
	public const string COUNTER_STEAL_FROM_SLAYNE = "steal_from_slayne";
	public const string COUNTER_GATE = "gate";
	public const string COUNTER_FIGHTS_WON = "fights_won";
	public const string COUNTER_FIGHTS_LOST = "fights_lost";
	public const string COUNTER_SCAVENGES_WON = "scavenges_won";
	public const string COUNTER_HACKS_WON = "hacks_won";
	public const string COUNTER_COMPLETIONIST = "completionist";
	
	// Other constants
	public const int NON_FATAL_BODY_HIT_THRESHOLD = -7;
	public const int NON_FATAL_MIND_HIT_THRESHOLD = -7;

	protected List<JournalEntry> _journalEntryList;
	protected int _decryptionCharges;
	protected bool _isFightInProgress;

	/// <summary>
	/// The base constructor runs first, so the inventory it creates is replaced here; decryption
	/// charges start at zero.
	/// </summary>
	public EighthContinentBookmark() : base()
	{
		_name = "A.A.A.";

		// Replace the default inventory with an EighthContinentInventory
		_inventory = new EighthContinentInventory();
		_journalEntryList = new List<JournalEntry>();
		_isFightInProgress = false;
	}
	
	public List<JournalEntry> journalEntryList
	{
		get { return _journalEntryList; }
	}
	
	public int decryptionCharges
	{
		get { return _decryptionCharges; }
		set { _decryptionCharges = value; }
	}
	
	public bool isFightInProgress
	{
		get { return _isFightInProgress; }
		set { _isFightInProgress = value; }
	}

	public override void AlterCurrentBodyPoints(int delta)
	{
		// Example: 5 body points and a delta of -6 would give -1, so points become 1. A delta of
		// -8 falls outside the range and is passed to the base class unchanged.
		if (delta < 0 && delta >= NON_FATAL_BODY_HIT_THRESHOLD
			&& _currentBodyPoints + delta <= 0)
		{
			_currentBodyPoints = 1;
		}
		else
		{
			base.AlterCurrentBodyPoints(delta);
		}
	}
	
	public override void AlterCurrentMindPoints(int delta)
	{
		// Mirrors the body rule with its own threshold, so the two can be tuned separately.
		if (delta < 0 && delta >= NON_FATAL_MIND_HIT_THRESHOLD
			&& _currentMindPoints + delta <= 0)
		{
			_currentMindPoints = 1;
		}
		else
		{
			base.AlterCurrentMindPoints(delta);
		}
	}
	
	public override void AlterCash(int delta)
	{
		// A zero delta never reaches the base class, so whatever the base does on a cash change is
		// skipped for changes that alter nothing.
		if (delta != 0)
		{
			base.AlterCash(delta);
		}
	}
	
	public void AddJournalEntry(JournalEntry entry)
	{
		_journalEntryList.Add(entry);
	}
	
	// Smart serialization
	public override void Save(string keyPrefix)
	{
		base.Save(keyPrefix);
		
		PlayerPrefsSerializationUtils.SaveSerializableList(keyPrefix, "journalEntryList", _journalEntryList);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "decryptionCharges", _decryptionCharges);
	}
	
	// Smart deserialization
	public override void Load(string keyPrefix)
	{
		base.Load(keyPrefix);

		// Clearing first means a load replaces the journal instead of appending to entries already
		// in memory.
		_journalEntryList.Clear();
		PlayerPrefsSerializationUtils.LoadSerializableList(keyPrefix, "journalEntryList", Type.GetType("JournalEntry"), _journalEntryList);
		
		_decryptionCharges = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "decryptionCharges");
		
		// Not saved, so a bookmark loaded mid-fight always comes back outside a fight.
		_isFightInProgress = false;
	}
	
	// Bookmark utils
	public static string GetChapterName(Bookmark bookmark)
	{
		// Flags are tested from the epilogue down, so the latest chapter wins when several are
		// set; with no chapter flag the label stays "Start".
		string label = "Start";
		
		if (bookmark.IsFlagged(FLAG_CHAPTER_EPILOGUE))
		{
			label = "Epilogue";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_10))
		{
			label = "Chapter 10";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_9))
		{
			label = "Chapter 9";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_8))
		{
			label = "Chapter 8";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_7))
		{
			label = "Chapter 7";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_6))
		{
			label = "Chapter 6";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_5))
		{
			label = "Chapter 5";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_4))
		{
			label = "Chapter 4";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_3))
		{
			label = "Chapter 3";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_2))
		{
			label = "Chapter 2";
		}
		else if (bookmark.IsFlagged(FLAG_CHAPTER_1))
		{
			label = "Chapter 1";
		}
		
		return label;
	}
}

/*
 * Holds a journal text resource and a letter-substitution cipher over it, and renders the text
 * with the player's decryption guesses applied. CreateNewInstance builds the encryption rules from
 * letters found in the text. The decryption panel replaces the decryption rules through
 * ClearDecryptionRules and AddDecryptionRule. EvaluateContentByApplyingRules then merges both
 * lists, cancelling each decryption rule that exactly reverses an encryption rule. Both rule lists
 * and the decrypted flag persist through PlayerPrefs under a key prefix, while the encryption
 * percentage is only recomputed on evaluation.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class JournalEntry : PlayerPrefsSerializable
{
	protected string _contentResourcePath;
	/// <summary>
	/// True until an encryption rule is added; also set back to true when evaluation finds every
	/// encryption rule cancelled, which makes later evaluations skip rule merging entirely.
	/// </summary>
	protected bool _isDecrypted;
	/// <summary>
	/// Share of non-markup characters changed by the last evaluation, from 0 to 100; it is not
	/// saved.
	/// </summary>
	protected float _encryptionPercentage;
	
	/// <summary>
	/// Rules that scramble the text, each mapping an original lowercase letter to a replacement,
	/// distinct per rule when built by CreateNewInstance.
	/// </summary>
	protected List<LetterChangeRule> _encryptionRuleList;
	/// <summary>
	/// The player's guesses, each mapping a scrambled letter to a letter; a guess that reverses an
	/// encryption rule cancels it.
	/// </summary>
	protected List<LetterChangeRule> _decryptionRuleList;
	

	public JournalEntry()
	{
		this._isDecrypted = true;
		this._encryptionRuleList = new List<LetterChangeRule>();
		this._decryptionRuleList = new List<LetterChangeRule>();
	}

	public string contentResourcePath
	{
		get
		{
			return this._contentResourcePath;
		}
		set
		{
			this._contentResourcePath = value;
		}
	}

	public bool isDecrypted
	{
		get
		{
			return this._isDecrypted;
		}
	}

	public float encryptionPercentage
	{
		get
		{
			return this._encryptionPercentage;
		}
	}

	public List<LetterChangeRule> encryptionRuleList
	{
		get
		{
			return this._encryptionRuleList;
		}
	}

	public List<LetterChangeRule> decryptionRuleList
	{
		get
		{
			return this._decryptionRuleList;
		}
	}

	/// <summary>
	/// Loads the text resource on every call and returns it altered by whatever rules survive
	/// merging, leaving anything between '&lt;' and '&gt;' untouched.
	/// </summary>
	public string EvaluateContentByApplyingRules()
	{
		string contentText = ((TextAsset) Resources.Load(this._contentResourcePath)).text;

		//if we are fully decrypted, just return what we got
		if (this._isDecrypted)
		{
			return contentText;
		}
        
		//let's quickly merge our encryption rules with the decryption rules so we have a single list
		List<LetterChangeRule> mergedRuleList = new List<LetterChangeRule>();
        
		//first copy in all the encryption rules
		for (int i = 0; i < this._encryptionRuleList.Count; i++)
		{
			mergedRuleList.Add(this._encryptionRuleList[i]);
		}

		//then apply decryption rules and cancel out encryption rules, or add new ones
		for (int i = 0; i < this._decryptionRuleList.Count; i++)
		{
			bool cancelOutMatched = false;
			for (int j = 0; j < mergedRuleList.Count; j++)
			{
				if (mergedRuleList[j].IsOpposite(this._decryptionRuleList[i]))
				{
					mergedRuleList.RemoveAt(j);
					cancelOutMatched = true;
					break;
				}
			}

			if (!cancelOutMatched)
			{
				mergedRuleList.Add(this._decryptionRuleList[i]);
			}
		}

		//if there are no changes, just return the content
		if (mergedRuleList.Count == 0)
		{
			// Every encryption rule was reversed exactly, so the entry counts as solved, and the
			// percentage keeps its previous value.
			this._isDecrypted = true;
			return contentText;
		}

		StringBuilder sb = new StringBuilder();
		bool ignorePart = false;

		int changedCount = 0;
		int unchangedCount = 0;

		// Markup between angle brackets, brackets included, is copied unchanged and left out of
		// both counts, so tags are never altered.
		for (int i = 0; i < contentText.Length; i++)
		{
			char charToAdd = contentText[i];
			
			if (charToAdd == '<')
			{
				ignorePart = true;
			}
			else if (charToAdd == '>')
			{
				ignorePart = false;
			}
			else if (!ignorePart)
			{
				bool isCharChanged = false;
				// The first matching rule wins and its output is not fed to later rules, so with
				// a→q and q→b an original 'a' becomes 'q', not 'b'.
				for (int j = 0; j < mergedRuleList.Count; j++)
				{
					char newChar;
					isCharChanged = mergedRuleList[j].Apply(charToAdd, out newChar);
					if (isCharChanged)
					{
						charToAdd = newChar;
						break;
					}
				}

				if (isCharChanged)
				{
					changedCount++;
				}
				else
				{
					unchangedCount++;
				}
			}


			sb.Append(charToAdd);
		}

		// Counts include spaces and punctuation: "Hello" with only e→x gives 1 changed and 4
		// unchanged, so 20.
		this._encryptionPercentage = (changedCount * 100.0f / (changedCount + unchangedCount));

		return sb.ToString();
	}

	/// <summary>
	/// Any new encryption rule marks the entry unsolved.
	/// </summary>
	public void AddEncryptionRule(LetterChangeRule rule)
	{
		this._encryptionRuleList.Add(rule);
		this._isDecrypted = false;
	}

	public void AddDecryptionRule(LetterChangeRule rule)
	{
		this._decryptionRuleList.Add(rule);
	}

	/// <summary>
	/// Resets the flag so the next evaluation re-merges against the decryption rules added
	/// afterwards.
	/// </summary>
	public void ClearDecryptionRules()
	{
		this._decryptionRuleList.Clear();
		this._isDecrypted = false;
	}



	#region Persistence
	/// <summary>
	/// Each value is stored under keyPrefix with its own key; the encryption percentage is not
	/// saved.
	/// </summary>
	public virtual void Save(string keyPrefix)
	{
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "contentResourcePath", this._contentResourcePath);
		PlayerPrefsSerializationUtils.SaveBoolean(keyPrefix, "isDecrypted", this._isDecrypted);
		PlayerPrefsSerializationUtils.SaveSerializableList(keyPrefix, "encRules", this._encryptionRuleList);
		PlayerPrefsSerializationUtils.SaveSerializableList(keyPrefix, "decRules", this._decryptionRuleList);
	}

	/// <summary>
	/// Reads the keys Save writes, loading the rule entries as LetterChangeRule into the lists the
	/// constructor created.
	/// </summary>
	public virtual void Load(string keyPrefix)
	{
		this._contentResourcePath = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "contentResourcePath");
		this._isDecrypted = PlayerPrefsSerializationUtils.LoadBoolean(keyPrefix, "isDecrypted");
		PlayerPrefsSerializationUtils.LoadSerializableList(keyPrefix, "encRules", typeof(LetterChangeRule), this._encryptionRuleList);
		PlayerPrefsSerializationUtils.LoadSerializableList(keyPrefix, "decRules", typeof(LetterChangeRule), this._decryptionRuleList);
	}
	#endregion

	/// <summary>
	/// A difficulty of 0 or less yields an entry with no rules, which evaluates to the plain text.
	/// </summary>
	public static JournalEntry CreateNewInstance(string contentResourcePath, int encryptionDifficultyOutOfTen)
	{
		JournalEntry journalEntry = new JournalEntry();
		journalEntry.contentResourcePath = contentResourcePath;

		if (encryptionDifficultyOutOfTen > 0)
		{
			List<char> completeCharSet = new List<char>();
			for (char c = 'a'; c <= 'z'; c++)
			{
				completeCharSet.Add(c);
			}

			List<char> convertFromCharList = new List<char>();
			string contentText = ((TextAsset) Resources.Load(contentResourcePath)).text;
			bool ignorePart = false;
			// Candidate source letters are the distinct letters a–z, case-folded, that appear
			// outside markup.
			for (int i = 0; i < contentText.Length; i++)
			{
				char c = char.ToLower(contentText[i]);
				if (c == '<')
				{
					ignorePart = true;
				}
				else if (c == '>')
				{
					ignorePart = false;
				}
				else if (!ignorePart && (c >= 'a') && (c <= 'z') && !convertFromCharList.Contains(c))
				{
					convertFromCharList.Add(c);
				}
			}

			if (encryptionDifficultyOutOfTen == 10)
			{
				//they must be able to decrypt it
				convertFromCharList.Remove('i');
			}
			// Lower difficulty keeps more common letters readable: difficulty 5 removes e, t, a, n
			// and o from the candidates, while 10 removes only i. Removing a letter that isn't
			// present does nothing.
			if (encryptionDifficultyOutOfTen < 10)
			{
				convertFromCharList.Remove('e');
			}
			if (encryptionDifficultyOutOfTen < 9)
			{
				convertFromCharList.Remove('t');
			}
			if (encryptionDifficultyOutOfTen < 8)
			{
				convertFromCharList.Remove('a');
			}
			if (encryptionDifficultyOutOfTen < 7)
			{
				convertFromCharList.Remove('n');
			}
			if (encryptionDifficultyOutOfTen < 6)
			{
				convertFromCharList.Remove('o');
			}
			if (encryptionDifficultyOutOfTen < 5)
			{
				convertFromCharList.Remove('s');
			}
			if (encryptionDifficultyOutOfTen < 4)
			{
				convertFromCharList.Remove('h');
			}
			if (encryptionDifficultyOutOfTen < 3)
			{
				convertFromCharList.Remove('r');
			}


            
			// The rule count is difficulty plus one, capped at 10 and at the candidates left;
			// difficulty 5 with 20 candidates gives 6 rules.
			int encryptionRuleCount = encryptionDifficultyOutOfTen + 1;
			if (encryptionRuleCount > 10)
			{
				encryptionRuleCount = 10;
			}
			if (encryptionRuleCount > convertFromCharList.Count)
			{
				encryptionRuleCount = convertFromCharList.Count;
			}
            
			// Sources and successful targets are both removed from their pools, so no letter is
			// scrambled twice; a target may be a letter absent from the text or another source
			// letter.
			for (int i = 0; i < encryptionRuleCount; i++)
			{
				char convertFrom = JournalEntry.GetRandomCharToConvertFrom(convertFromCharList);
				char convertTo = JournalEntry.GetRandomCharToConvertTo(convertFrom, completeCharSet);
				journalEntry.AddEncryptionRule(new LetterChangeRule(convertFrom, convertTo));
			}

		}

		return journalEntry;
	}

	/// <summary>
	/// Tries up to ten random picks and removes the first that differs from convertFrom; if all ten
	/// equal it, that letter is returned and stays in the pool. The pool must not be empty.
	/// </summary>
	protected static char GetRandomCharToConvertTo(char convertFrom, List<char> availableCharsToConvertTo)
	{
		char convertTo = availableCharsToConvertTo[0];
		for (int i = 0; i < 10; i++)
		{
			int randomIndex = UnityEngine.Random.Range(0, availableCharsToConvertTo.Count);
			convertTo = availableCharsToConvertTo[randomIndex];
			if (convertTo != convertFrom)
			{
				availableCharsToConvertTo.RemoveAt(randomIndex);
				break;
			}
		}

		return convertTo;
	}

	/// <summary>
	/// Picks and removes one random letter; the list is never empty here because the rule count is
	/// capped at the candidate count.
	/// </summary>
	protected static char GetRandomCharToConvertFrom(List<char> availableCharsToConvertFrom)
	{
		int randomIndex = UnityEngine.Random.Range(0, availableCharsToConvertFrom.Count);
		char convertFrom = availableCharsToConvertFrom[randomIndex];
		availableCharsToConvertFrom.RemoveAt(randomIndex);
		return convertFrom;

	}
}

/*
 * One letter substitution stored in lowercase, used both to scramble journal text and to record
 * the player's guesses; its two letters persist through PlayerPrefs.
 */
using System;
using UnityEngine;

public class LetterChangeRule : PlayerPrefsSerializable
{
	protected char _fromChar;
	protected char _toChar;


	public LetterChangeRule()
	{
	}

	public LetterChangeRule(char fromChar, char toChar) : this()
	{
		this._fromChar = Char.ToLower(fromChar);
		this._toChar = Char.ToLower(toChar);
	}

	public char fromChar
	{
		get
		{
			return this._fromChar;
		}
		set
		{
			this._fromChar = Char.ToLower(value);
		}
	}

	public char toChar
	{
		get
		{
			return this._toChar;
		}
		set
		{
			this._toChar = Char.ToLower(value);
		}
	}

	/// <summary>
	/// True for the reverse mapping, e.g. a→q against q→a.
	/// </summary>
	public bool IsOpposite(LetterChangeRule other)
	{
		if ((this._fromChar == other._toChar) && (this._toChar == other._fromChar))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Lowercase input maps to the lowercase target; uppercase input whose lowercase form matches
	/// maps to the uppercased target, so 'A' with a→q gives 'Q'. Unmatched input is returned
	/// unchanged with false.
	/// </summary>
	public bool Apply(char applyToChar, out char resultChar)
	{
		if (applyToChar == this._fromChar)
		{
			resultChar = this._toChar;
			return true;
		}
		else if (Char.ToLower(applyToChar) == this._fromChar)
		{
			resultChar = Char.ToUpper(this._toChar);
			return true;
		}

		resultChar = applyToChar;
		return false;
	}

	#region Persistence
	public virtual void Save(string keyPrefix)
	{
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "fromChar", this._fromChar.ToString());
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "toChar", this._toChar.ToString());
	}

	public virtual void Load(string keyPrefix)
	{
		this._fromChar = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "fromChar")[0];
		this._toChar = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "toChar")[0];
	}
	#endregion
}

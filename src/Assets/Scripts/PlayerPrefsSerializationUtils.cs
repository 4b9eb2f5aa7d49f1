using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/**
 * Saves values to, and loads them from, PlayerPrefs. Each value is kept under
 * the key prefix followed by its name; the parts of a list or of a serializable
 * item are kept under that key followed by a dot.
 */
public class PlayerPrefsSerializationUtils {

	/// <summary>
	/// For example, list "items" under prefix "p." keeps its length at "p.items.count" and its
	/// entries at "p.items.0", "p.items.1" and so on.
	/// </summary>
	public const string COUNT_KEY = "count";
	public const string TYPE_KEY = "type";

	public static void SaveInt(string keyPrefix, string name, int value) {
		PlayerPrefs.SetInt(keyPrefix + name, value);
	}

	public static int LoadInt(string keyPrefix, string name) {
		// A missing key loads as 0.
		return PlayerPrefs.GetInt(keyPrefix + name, 0);
	}

	/**
	 * A null string is saved as no key at all, and so loads as null.
	 */
	public static void SaveString(string keyPrefix, string name, string value) {
		if (value == null) {
			PlayerPrefs.DeleteKey(keyPrefix + name);
		} else {
			PlayerPrefs.SetString(keyPrefix + name, value);
		}
	}

	public static string LoadString(string keyPrefix, string name) {
		return PlayerPrefs.GetString(keyPrefix + name, null);
	}

	public static void SaveBoolean(string keyPrefix, string name, bool value) {
		// Stored as 1 or 0. Loading treats any nonzero value as true.
		PlayerPrefs.SetInt(keyPrefix + name, value ? 1 : 0);
	}

	public static bool LoadBoolean(string keyPrefix, string name) {
		return LoadBoolean(keyPrefix, name, false);
	}

	public static bool LoadBoolean(string keyPrefix, string name, bool defaultValue) {
		// Checking HasKey first lets a missing key give defaultValue, which GetInt alone can't
		// tell apart from a stored 0.
		if (!PlayerPrefs.HasKey(keyPrefix + name)) {
			return defaultValue;
		}
		return PlayerPrefs.GetInt(keyPrefix + name, 0) != 0;
	}

	public static void SaveStringList(string keyPrefix, string name, List<string> list) {
		string listPrefix = keyPrefix + name + ".";
		// Entries beyond the count from a longer earlier save stay stored but are never read,
		// because loading stops at count.
		PlayerPrefs.SetInt(listPrefix + COUNT_KEY, list.Count);
		for (int i = 0; i < list.Count; i++) {
			SaveString(listPrefix, i.ToString(), list[i]);
		}
	}

	/**
	 * Replaces the contents of the list with the saved ones.
	 */
	public static void LoadStringList(string keyPrefix, string name, List<string> list) {
		string listPrefix = keyPrefix + name + ".";
		// A list that was never saved has count 0 and loads empty.
		int count = PlayerPrefs.GetInt(listPrefix + COUNT_KEY, 0);
		list.Clear();
		for (int i = 0; i < count; i++) {
			// A null entry was saved as a deleted key and loads back as null.
			list.Add(LoadString(listPrefix, i.ToString()));
		}
	}

	public static void SaveIntList(string keyPrefix, string name, List<int> list) {
		string listPrefix = keyPrefix + name + ".";
		PlayerPrefs.SetInt(listPrefix + COUNT_KEY, list.Count);
		for (int i = 0; i < list.Count; i++) {
			SaveInt(listPrefix, i.ToString(), list[i]);
		}
	}

	/**
	 * Replaces the contents of the list with the saved ones.
	 */
	public static void LoadIntList(string keyPrefix, string name, List<int> list) {
		string listPrefix = keyPrefix + name + ".";
		int count = PlayerPrefs.GetInt(listPrefix + COUNT_KEY, 0);
		list.Clear();
		for (int i = 0; i < count; i++) {
			list.Add(LoadInt(listPrefix, i.ToString()));
		}
	}

	/**
	 * Saves the item with its type, so that it loads as an instance of the same
	 * type. A null item is saved as no type, and so loads as null.
	 */
	public static void SaveSerializableItem(string keyPrefix, string name, PlayerPrefsSerializable item) {
		string itemPrefix = keyPrefix + name + ".";
		if (item == null) {
			PlayerPrefs.DeleteKey(itemPrefix + TYPE_KEY);
		} else {
			// On load this name goes to Type.GetType, which resolves a name that isn't
			// assembly-qualified only from the calling assembly or mscorlib. Activator also needs
			// a public parameterless constructor.
			PlayerPrefs.SetString(itemPrefix + TYPE_KEY, item.GetType().FullName);
			item.Save(itemPrefix);
		}
	}

	public static PlayerPrefsSerializable LoadSerializableItem(string keyPrefix, string name) {
		string itemPrefix = keyPrefix + name + ".";
		string typeName = PlayerPrefs.GetString(itemPrefix + TYPE_KEY, null);
		if (string.IsNullOrEmpty(typeName)) {
			return null;
		}
		PlayerPrefsSerializable item = (PlayerPrefsSerializable) Activator.CreateInstance(Type.GetType(typeName));
		item.Load(itemPrefix);
		return item;
	}

	public static void SaveSerializableList(string keyPrefix, string name, IList list) {
		string listPrefix = keyPrefix + name + ".";
		PlayerPrefs.SetInt(listPrefix + COUNT_KEY, list.Count);
		// No type is stored per entry, so every entry loads as the single itemType given to
		// LoadSerializableList.
		for (int i = 0; i < list.Count; i++) {
			((PlayerPrefsSerializable) list[i]).Save(listPrefix + i + ".");
		}
	}

	/**
	 * Replaces the contents of the list with new instances of the item type,
	 * each loaded from its saved values.
	 */
	public static void LoadSerializableList(string keyPrefix, string name, Type itemType, IList list) {
		string listPrefix = keyPrefix + name + ".";
		int count = PlayerPrefs.GetInt(listPrefix + COUNT_KEY, 0);
		list.Clear();
		for (int i = 0; i < count; i++) {
			// itemType must have a public parameterless constructor and implement
			// PlayerPrefsSerializable.
			PlayerPrefsSerializable item = (PlayerPrefsSerializable) Activator.CreateInstance(itemType);
			item.Load(listPrefix + i + ".");
			list.Add(item);
		}
	}
}

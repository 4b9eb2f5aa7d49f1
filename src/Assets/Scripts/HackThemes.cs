/*
 * Keeps a registry of hack mini-game themes as two parallel lists, one of names and one of types,
 * which the static constructor fills in pairs so that index i in one list matches index i in the
 * other. GetTheme finds a name's index and builds a new instance of the matching type by
 * reflection. GetRandomTheme picks a name at random and passes it to GetTheme, so every call
 * returns a fresh object that shares no instance state with earlier ones.
 */
using System;
using System.Collections.Generic;

public class HackThemes {
	public static List<string> THEME_NAMES;
	public static List<Type> THEME_CLASSES;
	
	static HackThemes()
	{
		// Names and types must be added in pairs and in the same order, because an entry added to
		// only one list would shift every later lookup onto the wrong class.
		THEME_NAMES = new List<string>();
		THEME_CLASSES = new List<Type>();
		
		THEME_NAMES.Add (RustTheme.NAME);
		THEME_CLASSES.Add (typeof(RustTheme));
		THEME_NAMES.Add (StormTheme.NAME);
		THEME_CLASSES.Add (typeof(StormTheme));
		THEME_NAMES.Add (CircuitTheme.NAME);
		THEME_CLASSES.Add (typeof(CircuitTheme));
		THEME_NAMES.Add (HotwireTrikeTheme.NAME);
		THEME_CLASSES.Add (typeof(HotwireTrikeTheme));
		THEME_NAMES.Add (MetalCrateTheme.NAME);
		THEME_CLASSES.Add (typeof(MetalCrateTheme));
		THEME_NAMES.Add (PetrolStationTheme.NAME);
		THEME_CLASSES.Add (typeof(PetrolStationTheme));
		THEME_NAMES.Add (TelephoneExchangeBoxTheme.NAME);
		THEME_CLASSES.Add (typeof(TelephoneExchangeBoxTheme));
		THEME_NAMES.Add (BusTheme.NAME);
		THEME_CLASSES.Add (typeof(BusTheme));
		THEME_NAMES.Add (SafeTheme.NAME);
		THEME_CLASSES.Add (typeof(SafeTheme));
		THEME_NAMES.Add (PostboxTheme.NAME);
		THEME_CLASSES.Add (typeof(PostboxTheme));
		THEME_NAMES.Add (MetalDuralockTheme.NAME);
		THEME_CLASSES.Add (typeof(MetalDuralockTheme));
		THEME_NAMES.Add (CarBootTheme.NAME);
		THEME_CLASSES.Add (typeof(CarBootTheme));
	}
	
	public static HackTheme GetTheme (string name)
	{
		HackTheme newTheme = null;
		// Unknown names fall back to index 0, the first registered theme, which is Rust, instead
		// of failing.
		int index = THEME_NAMES.IndexOf (name);
		if (index == -1) {
			index = 0;
		}
		Type type = THEME_CLASSES[index];
		// CreateInstance needs a public parameterless constructor on each registered type, and the
		// cast assumes each type implements HackTheme.
		newTheme = (HackTheme) Activator.CreateInstance(type);
		return newTheme;
	}
	
	public static HackTheme GetRandomTheme()
	{
		// Unity's integer Range excludes its maximum, so with 12 registered names this picks an
		// index from 0 to 11.
		return GetTheme (THEME_NAMES[UnityEngine.Random.Range (0, THEME_NAMES.Count)]);
	}
}

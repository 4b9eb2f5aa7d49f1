/// <summary>
/// Maps theme names to theme classes and creates a fresh theme object on request. A static
/// constructor fills two parallel lists once before first use, so entry i of one list belongs with
/// entry i of the other. GetTheme finds a name's position and instantiates the class at that
/// position by reflection, and GetRandomTheme draws a registered name and goes through GetTheme.
/// </summary>
public class ScavengeThemes
{
	private static System.Collections.Generic.List<string> THEME_NAMES;
	private static System.Collections.Generic.List<System.Type> THEME_CLASSES;
	
	public ScavengeThemes()
	{
		
	}
	
	static ScavengeThemes()
	{
		THEME_NAMES = new System.Collections.Generic.List<string>();
		THEME_CLASSES = new System.Collections.Generic.List<System.Type>();
		// Each name and its class go in together so both lists stay aligned; Rubble is added
		// first, so it is the default.
		THEME_NAMES.Add(RubbleScavengeTheme.NAME);
		// Type.GetType with a bare name searches the calling assembly and the core library, so
		// theme classes must be declared without a namespace.
		THEME_CLASSES.Add(System.Type.GetType("RubbleScavengeTheme"));
		THEME_NAMES.Add(ShedScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("ShedScavengeTheme"));
		THEME_NAMES.Add(FootlockerScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("FootlockerScavengeTheme"));
		THEME_NAMES.Add(CardboardBoxScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CardboardBoxScavengeTheme"));
		THEME_NAMES.Add(PostBoxScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("PostBoxScavengeTheme"));
		THEME_NAMES.Add(SatchelScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("SatchelScavengeTheme"));
		THEME_NAMES.Add(CarBootScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CarBootScavengeTheme"));
		THEME_NAMES.Add(WardrobeScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("WardrobeScavengeTheme"));
		THEME_NAMES.Add(MetalBoxScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("MetalBoxScavengeTheme"));
		THEME_NAMES.Add(TunnelFloorScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("TunnelFloorScavengeTheme"));
		THEME_NAMES.Add(LooseSoilScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("LooseSoilScavengeTheme"));
		THEME_NAMES.Add(CanalBedScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CanalBedScavengeTheme"));
		THEME_NAMES.Add(HayPileScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("HayPileScavengeTheme"));
		THEME_NAMES.Add(CowBonesScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CowBonesScavengeTheme"));
		THEME_NAMES.Add(EarwigCorpseScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("EarwigCorpseScavengeTheme"));
		THEME_NAMES.Add(EarwigHeadScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("EarwigHeadScavengeTheme"));
		THEME_NAMES.Add(FilingCabinetScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("FilingCabinetScavengeTheme"));
		THEME_NAMES.Add(DrainScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("DrainScavengeTheme"));
		THEME_NAMES.Add(CoffinScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CoffinScavengeTheme"));
		THEME_NAMES.Add(ChurchScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("ChurchScavengeTheme"));
		THEME_NAMES.Add(CupboardScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("CupboardScavengeTheme"));
		THEME_NAMES.Add(YannisHouseScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("YannisHouseScavengeTheme"));
		THEME_NAMES.Add(GraveyardScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("GraveyardScavengeTheme"));
		THEME_NAMES.Add(BackpackScavengeTheme.NAME);
		THEME_CLASSES.Add(System.Type.GetType("BackpackScavengeTheme"));
	}
	
	public static ScavengeTheme GetTheme(string name)
	{
		ScavengeTheme theme = null;
		// IndexOf is case-sensitive and returns the first match, so a duplicate name would always
		// resolve to its earliest class.
		int index = THEME_NAMES.IndexOf(name);
		if (index == -1)
		{
			// An unknown or null name falls back to the first entry, Rubble.
			index = 0;
		}
		System.Type classType = THEME_CLASSES[index];
		// Each call builds a new object through the class's parameterless constructor, so callers
		// never share a theme instance.
		theme = (ScavengeTheme)System.Activator.CreateInstance(classType);
		return theme;
	}
	
	public static ScavengeTheme GetRandomTheme()
	{
		// Range(0, 24) returns 0 to 23, so each of the 24 names has an equal chance.
		return GetTheme(THEME_NAMES[UnityEngine.Random.Range(0, THEME_NAMES.Count)]);
	}
}

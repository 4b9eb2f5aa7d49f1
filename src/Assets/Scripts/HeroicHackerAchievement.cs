/// <summary>
/// Achievement that unlocks when the "hacks_won" counter is above 9, meaning ten or more wins. Its
/// other members return fixed display strings.
/// </summary>
public class HeroicHackerAchievement : Achievement
{
	public HeroicHackerAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "hacking";
 	}
 	
 	public string GetName()
 	{
 		return "Heroic Hacker";
 	}
 	
 	public string GetDescription()
 	{
 		return "Win ten Hacking games.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "hack_battery";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCounter("hacks_won") > 9 ) return true;
 		return false;
 	}
}

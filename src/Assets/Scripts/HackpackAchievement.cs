/// <summary>
/// Achievement that unlocks when the bookmark's cash exceeds 29, that is 30 or more. It tests the
/// amount held at scan time, not a lifetime total.
/// </summary>
public class HackpackAchievement : Achievement
{
	public HackpackAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "hack";
 	}
 	
 	public string GetName()
 	{
 		return "Hackpack";
 	}
 	
 	public string GetDescription()
 	{
 		return "Save up 30 hack.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "hack_metal";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.GetCash() > 29 ) return true;
 		return false;
 	}
}

/// <summary>
/// Achievement that unlocks once pages "871" and "886" have both been visited, whatever the current
/// page is. Its other members return fixed values.
/// </summary>
public class GetOuterEarAchievement : Achievement
{
	public GetOuterEarAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "ear";
 	}
 	
 	public string GetName()
 	{
 		return "Get Outer Ear";
 	}
 	
 	public string GetDescription()
 	{
 		return "Defeat both the adult Earwigs.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "earwig";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		if ( bookmark.IsPageVisited("871") && bookmark.IsPageVisited("886") ) return true;
 		return false;
 	}
}

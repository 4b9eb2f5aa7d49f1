/// <summary>
/// Achievement that casts the bookmark to EighthContinentBookmark, so any other bookmark type
/// throws an InvalidCastException. It unlocks only when the journal list is non-empty and every
/// entry is decrypted; the loop stops at the first undecrypted entry.
/// </summary>
public class CodeBreakerAchievement : Achievement
{
	public CodeBreakerAchievement()
	{
		
	}
	
	public string GetId()
 	{
 		return "code";
 	}
 	
 	public string GetName()
 	{
 		return "Code Breaker";
 	}
 	
 	public string GetDescription()
 	{
 		return "Decrypt all 20 of your father's journal entries.";
 	}
 	
 	public string GetIconElementName()
 	{
 		return "pda_journal_icon";
 	}
 	
 	public bool CheckUnlockConditionsMet( Bookmark bookmark)
 	{
 		EighthContinentBookmark bk = (EighthContinentBookmark)bookmark;
 		if ( bk.journalEntryList.Count > 0)
 		{
 			bool allDecrypted = true;
 			for (int i = 0; i < bk.journalEntryList.Count; i++)
 			{
 				if ( ! bk.journalEntryList[i].isDecrypted) {
 					allDecrypted = false;
 					break;
 				}
 			}
 			return (allDecrypted);
 		}
 	
 		return false;
 	}
}

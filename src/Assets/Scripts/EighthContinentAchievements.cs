/*
 * Builds a registry of every achievement once, in the static constructor, and scans it against the
 * current bookmark of EighthContinentBehaviour.INSTANCE. A scan returns the achievements whose ids
 * the bookmark does not yet mark as unlocked and whose conditions hold now. Nothing here records
 * them in the bookmark, so unless the caller does, the same ones are returned again by the next
 * scan.
 */
using System;
using System.Collections.Generic;

public class EighthContinentAchievements
{	
	protected static List<Achievement> ACHIEVEMENT_LIST;
	/// <summary>
	/// Reused result list: each scan clears it, so callers must copy the result if they need to
	/// keep it past the next call.
	/// </summary>
	protected static List<Achievement> UNLOCKED_ACHIEVEMENT_LIST;
	
	static EighthContinentAchievements () {
		
		ACHIEVEMENT_LIST = new List<Achievement>();
		
		ACHIEVEMENT_LIST.Add( new EntomologistAchievement() );
		ACHIEVEMENT_LIST.Add( new SurvivorAchievement() );
		ACHIEVEMENT_LIST.Add( new HackNSlashAchievement() );
		ACHIEVEMENT_LIST.Add( new BreatheEasyAchievement() );
		ACHIEVEMENT_LIST.Add( new CodeBreakerAchievement() );
		ACHIEVEMENT_LIST.Add( new DoctorAchievement() );
		ACHIEVEMENT_LIST.Add( new LegendAchievement() );
		ACHIEVEMENT_LIST.Add( new WastelandWarriorAchievement() );
		ACHIEVEMENT_LIST.Add( new FatherSonAchievement() );
		ACHIEVEMENT_LIST.Add( new QuickdrawAchievement() );
		ACHIEVEMENT_LIST.Add( new HackpackAchievement() );
		ACHIEVEMENT_LIST.Add( new AshAchievement() );
		ACHIEVEMENT_LIST.Add( new RoundWonAchievement() );
		ACHIEVEMENT_LIST.Add( new BeatenKeatonAchievement() );
		ACHIEVEMENT_LIST.Add( new ScavengeSpecialistAchievement() );
		ACHIEVEMENT_LIST.Add( new TitusNotesAchievement() );
		ACHIEVEMENT_LIST.Add( new GetOuterEarAchievement() );
		ACHIEVEMENT_LIST.Add( new InvincibleAchievement() );
		ACHIEVEMENT_LIST.Add( new BeyondReproachAchievement() );
		ACHIEVEMENT_LIST.Add( new HeroicHackerAchievement() );
		ACHIEVEMENT_LIST.Add( new CentrepieceAchievement() );
		ACHIEVEMENT_LIST.Add( new CompletionistAchievement() );
		// This order sets the order in which newly met achievements are reported.
		ACHIEVEMENT_LIST.Add( new AllPointsNorthAchievement() );
		
		UNLOCKED_ACHIEVEMENT_LIST = new List<Achievement>();
	}
	
	public static List<Achievement> CheckForUnlockedAchievements() 
	{
		UNLOCKED_ACHIEVEMENT_LIST.Clear();
		for (int i = 0; i < ACHIEVEMENT_LIST.Count; i++)
		{
			// Already unlocked ids are skipped first, so their conditions are never evaluated
			// again. The current bookmark must be non-null.
			if ( !EighthContinentBehaviour.INSTANCE.currentBookmark.IsAchievementUnlocked( ACHIEVEMENT_LIST[i].GetId() ) 
				&& ACHIEVEMENT_LIST[i].CheckUnlockConditionsMet( EighthContinentBehaviour.INSTANCE.currentBookmark) ) {
					UNLOCKED_ACHIEVEMENT_LIST.Add( ACHIEVEMENT_LIST[i] );
			}
		}
		 
		return UNLOCKED_ACHIEVEMENT_LIST; 
	}
	
	public static Achievement GetAchievement(string id)
	{
		Achievement myAchievement = null;
		for (int i = 0; i < ACHIEVEMENT_LIST.Count; i++)
		{
			// Scans the whole list, so with duplicate ids the last one wins. An unknown id returns
			// null, and a null id throws.
			if ( id.Equals( ACHIEVEMENT_LIST[i].GetId()) ) 
				myAchievement = ACHIEVEMENT_LIST[i];
		}
		return myAchievement; 
	}
}

/*
 * Routes achievement, score, sign-in and UI calls to whichever of three social backends the public
 * flags switch on. Each public method checks the flags in turn, so one call can reach more than
 * one backend. Awake sets up and authenticates the Google Play Games platform, signs in to Game
 * Center through Login when GameCenterHelper.hasLoaded is still false, and, only when the
 * GameCircle flag is set, copies ids from ServiceData into the static ACHID table. ACHID holds the
 * achievement ids and per-tier progress tables read by other scripts.
 */
using UnityEngine;

public class AchievementTracker : MonoBehaviour {
	
	/// <summary>
	/// Defaults to true; the other two backend flags default to false.
	/// </summary>
	public bool UseGooglePlayServices=true;
	
	public bool UseAmazonGameCircleServics;
	
	public bool UseIOGameCenter;
	
	/// <summary>
	/// Read only when the GameCircle flag is set; its _AmazonGameCircle entry supplies the ids that
	/// SetupAchievementNames writes into ACHID.
	/// </summary>
	public SocialServices ServiceData;
	private SocialServicesAchievements AchievementsToUse;
	/// <summary>
	/// Written by the sign-in callbacks and cleared by Logout; the parameterless OnSignInSuccessful
	/// leaves it unchanged.
	/// </summary>
	public bool m_IsSignedIn;
	
	// Use this for initialization
	void Awake () {
		
		// Set only by the GameCircle branch below, and it alone decides whether
		// SetupAchievementNames replaces the ACHID defaults.
		bool useGPgameServices = false ;
		if (UseGooglePlayServices)
		{
            // InitializeInstance has to run before Activate so the platform uses this default
            // config. Activate makes Play Games the Social.Active implementation, so the later
            // Social.* calls in this class go to Google Play Games.
            GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration
                    .Builder()
                    .Build();
			
			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
			// Play Games logging is on only in debug builds.
			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = Debug.isDebugBuild;
			GooglePlayGames.PlayGamesPlatform.Activate();
			
			// This callback only records the result; unlike Login's callback, it does not unlock
			// AAA_GAMER.
			Social.localUser.Authenticate((bool success) =>{
				m_IsSignedIn=success;
			});
		}
		
		if (UseAmazonGameCircleServics)
		{
			useGPgameServices =true;
			// ServiceData must be assigned in the inspector whenever this flag is on, or reading
			// its member throws a NullReferenceException.
			AchievementsToUse = ServiceData._AmazonGameCircle;
			
		}
		
		if (UseIOGameCenter)
		{
			// Signs in once, on the first launch that finds Game Center not yet loaded.
			if (!GameCenterHelper.hasLoaded)
			{
            	GameCenterHelper.hasLoaded = true;
            	Login();
			}
		}
		// The replacement runs inside Awake, so ACHID already holds the new ids before any Start
		// in the loaded scene runs.
		if (useGPgameServices)
		{
			SetupAchievementNames();	
		}
	}

    public void FixedUpdate()
    {
        if (UseAmazonGameCircleServics && !m_IsSignedIn)
        {
        }
    }
	
	/// <summary>
	/// Only the Game Center flag has an effect here.
	/// </summary>
	public void ShowInterface()
	{
		if (UseIOGameCenter)
		{
			GameCenterHelper.ShowInterface();
		}
		if (UseAmazonGameCircleServics)
		{
		}
	}
	
	void Destroy()
	{
		if (UseAmazonGameCircleServics)
		{
		}
	}
	
	public void SavePlayerData()
	{
		if (UseGooglePlayServices)
		{
		}
	}
	
	/// <summary>
	/// For Play Games, amount is passed straight to Social.ReportProgress as the progress value.
	/// Game Center ignores amount and reports a fixed percentage instead.
	/// </summary>
	public void IncrementAchievement(string id, int amount=1)
	{
		if (UseGooglePlayServices)
		{
					
						// The callback logs the id whether or not the report succeeded.
						Social.ReportProgress(id,amount, (bool success) =>
					{
						Debug.Log("Reported id: " + id);
					});
			
		}
		if (UseIOGameCenter)
		{
			// String == compares contents, so any string equal to the current SO_IT_BEGINS id
			// matches. Each call then adds 100/666, about 0.15 percent. Any other id is reported
			// at 100, a full unlock.
			if (id == ACHID.SO_IT_BEGINS)
			{
				GameCenterHelper.ReportAchievement(id,(100d/666));
			}else
			{
				GameCenterHelper.ReportAchievement(id,100d);
			}
		}
		if (UseAmazonGameCircleServics)
		{
			#region GAMECIRCLE
			if (id == ACHID.SO_IT_BEGINS)
			{
					

			}
			#endregion
		}
	}
	
		/// <summary>
		/// Every tier test in this overload uses == on arrays, which compares references. Callers
		/// must pass the array object currently stored in ACHID; a copy with the same ids matches
		/// no branch, and only the Play Games loop still reports it.
		/// </summary>
		public void IncrementAchievement(string[] ids, int amount=1)
	{
		// A creature-tier call also advances SO_IT_BEGINS by one through the single-id overload,
		// which reports it to every enabled backend.
		if (ids == ACHID.PikemenAchievments || ids == ACHID.KnightAchievments || ids == ACHID.ArcherAchievments || ids == ACHID.MageAchievments || ids == ACHID.DemonAchievments)
		{
			IncrementAchievement(ACHID.SO_IT_BEGINS,1);
		}
		if (UseGooglePlayServices)
		{
			// Every id in the array gets the same amount, and the callback ignores the result.
			for (int i = 0; i < ids.Length; i++)
			{
				string achievementID = ids[i];
                Social.ReportProgress(achievementID,amount, (bool success) =>
					{
						
					});
			}
		}
		if (UseAmazonGameCircleServics)
		{
			#region GAMECIRCLE
						
			// Picks the progress table for the passed tier by reference. It stays null for arrays
			// with no table, such as DistanceAchievements.
			float[] ARRAY_TO_USe=null;	
			if (ids == ACHID.BuildingClimbAchievements) {ARRAY_TO_USe = ACHID.BuildingClimbAchievementsFloat;}
			if (ids == ACHID.BloodRushAchievements) { ARRAY_TO_USe = ACHID.Bloodrushfloats; }
			if (ACHID.SoulAchievements == ids) { ARRAY_TO_USe = ACHID.SoulAchievementsfloat;}
			if (ACHID.HeartAchievements == ids) { ARRAY_TO_USe = ACHID.HeartAchievementsfloat;}
			
			// With this flag on, a creature-tier call reports SO_IT_BEGINS a second time, on top
			// of the report at the start of the method.
			if (ids == ACHID.PikemenAchievments || ids == ACHID.KnightAchievments || ids == ACHID.ArcherAchievments || ids == ACHID.MageAchievments || ids == ACHID.DemonAchievments)
				{
					IncrementAchievement(ACHID.SO_IT_BEGINS,1);
					ARRAY_TO_USe = ACHID.CreatureKills;
				}
						
			for (int i = 0; i < ids.Length; i++)
			{
			}
			#endregion
		}
		
		// Game Center ids are fixed names here, not taken from the ids array (BloodRush alone
		// reports its own ids); each tier gets its matching entry from the progress table.
		if (UseIOGameCenter)
		{
			// amount plays no part here; each call reports the fixed table values. Example: a
			// Pikeman call reports its four achievements with 0.02, 0.01, 0.005 and 0.002 as the
			// percent argument.
			if (ids == ACHID.PikemenAchievments)
			{
				GameCenterHelper.ReportAchievement("grp.HeadOnAPike",ACHID.CreatureKills[0]);
				GameCenterHelper.ReportAchievement("grp.HumanChunks",ACHID.CreatureKills[1]);
				GameCenterHelper.ReportAchievement("grp.OfBeastAndMan",ACHID.CreatureKills[2]);
				GameCenterHelper.ReportAchievement("grp.SkinTrail",ACHID.CreatureKills[3]);
			}
			if (ids == ACHID.KnightAchievments)
			{
				GameCenterHelper.ReportAchievement("grp.OhWhatAKnight",ACHID.CreatureKills[0]);
				GameCenterHelper.ReportAchievement("grp.BluntForceTrauma",ACHID.CreatureKills[1]);
				GameCenterHelper.ReportAchievement("grp.ShieldSplatter",ACHID.CreatureKills[2]);
				GameCenterHelper.ReportAchievement("grp.RippedFromDeath",ACHID.CreatureKills[3]);
			}
			if (ids == ACHID.BloodRushAchievements)
			{
				// Reads ids[0] to ids[2], which is safe because ids is the three-entry BloodRush
				// array itself.
				GameCenterHelper.ReportAchievement(ids[0],ACHID.Bloodrushfloats[0]);
				GameCenterHelper.ReportAchievement(ids[1],ACHID.Bloodrushfloats[1]);
				GameCenterHelper.ReportAchievement(ids[2],ACHID.Bloodrushfloats[2]);
			}
			if (ids == ACHID.ArcherAchievments)
			{
				GameCenterHelper.ReportAchievement("grp.TheArrowThatSticks",ACHID.CreatureKills[0]);
				GameCenterHelper.ReportAchievement("grp.DisfiguredCorpses",ACHID.CreatureKills[1]);
				GameCenterHelper.ReportAchievement("grp.PulverisedFlesh",ACHID.CreatureKills[2]);
				GameCenterHelper.ReportAchievement("grp.BrokenBeatenAndScarred",ACHID.CreatureKills[3]);
			}
			if (ids == ACHID.MageAchievments)
			{
				GameCenterHelper.ReportAchievement("grp.ItsMagical",ACHID.CreatureKills[0]);
				GameCenterHelper.ReportAchievement("grp.Interlude",ACHID.CreatureKills[1]);
				GameCenterHelper.ReportAchievement("grp.FallenHope",ACHID.CreatureKills[2]);
				GameCenterHelper.ReportAchievement("grp.DissectedAndGutted",ACHID.CreatureKills[3]);
			}
			if (ids == ACHID.BuildingClimbAchievements)
			{
				GameCenterHelper.ReportAchievement("grp.PredatoryBeast",ACHID.BuildingClimbAchievementsFloat[0]);
				GameCenterHelper.ReportAchievement("grp.PeepingTom",ACHID.BuildingClimbAchievementsFloat[1]);
				GameCenterHelper.ReportAchievement("grp.LetMeIn",ACHID.BuildingClimbAchievementsFloat[2]);
			}
			if (ids == ACHID.DemonAchievments)
			{
				GameCenterHelper.ReportAchievement("grp.ADemonsTale",ACHID.CreatureKills[0]);
				GameCenterHelper.ReportAchievement("grp.MidnightVictim",ACHID.CreatureKills[1]);
				GameCenterHelper.ReportAchievement("grp.SkeweredStench",ACHID.CreatureKills[2]);
				GameCenterHelper.ReportAchievement("grp.FlappyBirdSucks",ACHID.CreatureKills[3]);
			}
			if (ACHID.SoulAchievements == ids)
			{
				// Reads four Soul progress values, matching the four Soul ids that
				// SetupAchievementNames builds.
				GameCenterHelper.ReportAchievement("grp.SoulReaver",ACHID.SoulAchievementsfloat[0]);
				GameCenterHelper.ReportAchievement("grp.HarvesterOfSorrow",ACHID.SoulAchievementsfloat[1]);
				GameCenterHelper.ReportAchievement("grp.VoiceOfTheSoul",ACHID.SoulAchievementsfloat[2]);
				GameCenterHelper.ReportAchievement("grp.EdibleMalice",ACHID.SoulAchievementsfloat[3]);
			}
			if (ACHID.HeartAchievements == ids)
			{
				GameCenterHelper.ReportAchievement("grp.HeartAttack",ACHID.HeartAchievementsfloat[0]);
				GameCenterHelper.ReportAchievement("grp.MouthOfFlesh",ACHID.HeartAchievementsfloat[1]);
				GameCenterHelper.ReportAchievement("grp.BloatedCarnivore",ACHID.HeartAchievementsfloat[2]);
			}
		}
	}
	
	/// <summary>
	/// A progress of 100 marks the achievement complete on both Play Games and Game Center.
	/// </summary>
	public void UnlockAchievement(string id)
	{
		if (UseGooglePlayServices)
		{
			Social.ReportProgress(id,100.0f, (bool success) =>{
			});
		}
		if (UseAmazonGameCircleServics)
		{
		}		
		if (UseIOGameCenter)
		{
			GameCenterHelper.ReportAchievement(id,100d);
		}
	}
	
	public void UploadHighScore(int score)
	{
		if (UseGooglePlayServices)
		{
			
			// Uses this literal leaderboard id, not ACHID.GlobalLeaderBoardAmazonID, so
			// SetupAchievementNames has no effect on it.
			Social.ReportScore(score, "GPG_LEADERBOARD_ID" , (bool success) => {
				Debug.Log("Uploaded high score: " + score + " : Sucess: " + success);
			});

		}
		if (UseAmazonGameCircleServics)
		{
			
							
		}
		if (UseIOGameCenter)
		{
			GameCenterHelper.ReportScore(score);
		}
	}
	
	public void ShowAchievements()
	{
		if (UseGooglePlayServices)
		{
			// Social.ShowAchievementsUI forwards to whatever Social.Active is. With both the Play
			// Games and Game Center flags set, the call is made twice.
			Social.ShowAchievementsUI();	
		}
		if (UseAmazonGameCircleServics)
		{
			
		}
		if (UseIOGameCenter)
		{
			Social.ShowAchievementsUI();
		}
	}
	public void ShowLeaderBoard()
	{
		if (UseGooglePlayServices)
		{
			Social.ShowLeaderboardUI();	
		}
		if (UseAmazonGameCircleServics)
		{
			
		}
		if (UseIOGameCenter)
		{
			Social.ShowLeaderboardUI();
		}
	}
	/// <summary>
	/// For Play Games, the bool callback both records the sign-in state and unlocks AAA_GAMER.
	/// Which OnSignInSuccessful overload is passed to GameCenterHelper.SignIn depends on the
	/// delegate type that SignIn declares.
	/// </summary>
	public void Login()
	{
		if (UseGooglePlayServices)
		{
			
			Social.localUser.Authenticate(OnSignInSuccessful);
		}
		if (UseAmazonGameCircleServics)
		{
			
		}
		if (UseIOGameCenter)
		{
			GameCenterHelper.SignIn(OnSignInSuccessful);	
		}	
	}
	
	/// <summary>
	/// Only Play Games is actually signed out, but the flag is cleared whatever backends are
	/// enabled.
	/// </summary>
	public void Logout()
	{
		if (UseGooglePlayServices)
		{
			GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
		}
		m_IsSignedIn=false;
	}

    /// <summary>
    /// Unlocks AAA_GAMER without touching m_IsSignedIn.
    /// </summary>
    void OnSignInSuccessful()
    {
        UnlockAchievement( ACHID.AAA_GAMER);
    }
	
	/// <summary>
	/// Stores the result before unlocking, so m_IsSignedIn is already true when UnlockAchievement
	/// runs.
	/// </summary>
	void OnSignInSuccessful(bool success)
	{
		m_IsSignedIn=success;
		if (success)
		{
        UnlockAchievement( ACHID.AAA_GAMER);
		}
		else
		{
			Debug.Log ("Signing Into Social Service Failed");
		}
	}
	
	void OnSignInFailed()
	{
		if (UseAmazonGameCircleServics)
		{
			Debug.Log("InitFailed");
		}
	}
	
	/// <summary>
	/// Precondition: _SingleAcheivements needs at least 10 entries (indexes 0 to 9). GetTierByName
	/// must find every named tier: Pikeman, Archer, Mage, Knight, Demon and Soul need at least four
	/// entries, while Heart, BloodRush, Distance and WindowBuilding need three. Otherwise the
	/// indexing throws partway through, leaving ACHID half replaced.
	/// </summary>
	public void SetupAchievementNames()
	{
		#region OLD ACHS
		ACHID.GlobalLeaderBoardAmazonID = AchievementsToUse.LeaderboardId;
		ACHID.BABY_STEPS = AchievementsToUse._SingleAcheivements[0].ID;
		ACHID.ACH_LEVEL_TWO = AchievementsToUse._SingleAcheivements[1].ID;
		ACHID.LEVEL_THREE = AchievementsToUse._SingleAcheivements[2].ID;
		ACHID.LEVEL_FOUR = AchievementsToUse._SingleAcheivements[3].ID;
		ACHID.ROASTY = AchievementsToUse._SingleAcheivements[4].ID;
		ACHID.SHORYUHOSSA = AchievementsToUse._SingleAcheivements[5].ID;
		ACHID.AAA_GAMER = AchievementsToUse._SingleAcheivements[6].ID;
		#endregion
		#region CREATURE ACHS
		// Each tier becomes a new array object, so any ACHID array reference taken before this
		// call no longer matches the == tests in IncrementAchievement.
		ACHID.PikemenAchievments = new string[4]{AchievementsToUse.GetTierByName("Pikeman")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Pikeman")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Pikeman")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Pikeman")._dataInTeir[3]._iD};
		ACHID.ArcherAchievments = new string[4]{AchievementsToUse.GetTierByName("Archer")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Archer")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Archer")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Archer")._dataInTeir[3]._iD};
		ACHID.MageAchievments = new string[4]{AchievementsToUse.GetTierByName("Mage")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Mage")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Mage")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Mage")._dataInTeir[3]._iD};
		ACHID.KnightAchievments = new string[4]{AchievementsToUse.GetTierByName("Knight")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Knight")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Knight")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Knight")._dataInTeir[3]._iD};
		ACHID.DemonAchievments = new string[4]{AchievementsToUse.GetTierByName("Demon")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Demon")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Demon")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Demon")._dataInTeir[3]._iD};
		#endregion
		#region ORGAN ACHS
		ACHID.HeartAchievements = new string[3]{AchievementsToUse.GetTierByName("Heart")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Heart")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Heart")._dataInTeir[2]._iD};
		ACHID.SoulAchievements = new string[4]{AchievementsToUse.GetTierByName("Soul")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Soul")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Soul")._dataInTeir[2]._iD,AchievementsToUse.GetTierByName("Soul")._dataInTeir[3]._iD};
		ACHID.BloodRushAchievements = new string[3]{AchievementsToUse.GetTierByName("BloodRush")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("BloodRush")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("BloodRush")._dataInTeir[2]._iD};
		#endregion
		#region DISTANCE ACHS
		ACHID.DistanceAchievements = new string[3]{AchievementsToUse.GetTierByName("Distance")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("Distance")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("Distance")._dataInTeir[2]._iD};
		ACHID.BuildingClimbAchievements = new string[3]{AchievementsToUse.GetTierByName("WindowBuilding")._dataInTeir[0]._iD,AchievementsToUse.GetTierByName("WindowBuilding")._dataInTeir[1]._iD,AchievementsToUse.GetTierByName("WindowBuilding")._dataInTeir[2]._iD};
		#endregion
		#region SPECIAL ACHS
		// The special achievements sit at indexes 7 to 9, after the seven single achievements read
		// above.
		ACHID.ALL_POWERFUL_BEAST_OF_SATAN = AchievementsToUse._SingleAcheivements[7].ID;
		ACHID.SO_IT_BEGINS = AchievementsToUse._SingleAcheivements[8].ID;
		ACHID.THANK_YOU_COME_AGAIN = AchievementsToUse._SingleAcheivements[9].ID;
		#endregion
	}
}

/// <summary>
/// Holds static, writable id defaults that stay in use unless SetupAchievementNames replaces them.
/// The float progress tables are never replaced; only the ids are.
/// </summary>
public static class ACHID
{ 	
		//ALWAYS SINGLE
		public static string BABY_STEPS = "GPG_ACHIEVEMENT_ID_01";
		public static string GlobalLeaderBoardAmazonID="GPG_LEADERBOARD_ID ";	
		public static string ACH_LEVEL_TWO = "GPG_ACHIEVEMENT_ID_02";
		public static string LEVEL_THREE ="GPG_ACHIEVEMENT_ID_03";
		public static string LEVEL_FOUR = "GPG_ACHIEVEMENT_ID_04";
		public static string ROASTY = "GPG_ACHIEVEMENT_ID_05";
		public static string SHORYUHOSSA ="GPG_ACHIEVEMENT_ID_06";
		public static string AAA_GAMER ="GPG_ACHIEVEMENT_ID_07";
	
		//SYSTEM
		public static float[] CreatureKills = new float[4]{0.02f,0.01f,0.005f,0.002f};

		public static string[] PikemenAchievments = new string[4]{"GPG_ACHIEVEMENT_ID_08","GPG_ACHIEVEMENT_ID_09","GPG_ACHIEVEMENT_ID_10","GPG_ACHIEVEMENT_ID_11"};
		public static string[] ArcherAchievments = new string[4]{"GPG_ACHIEVEMENT_ID_12","GPG_ACHIEVEMENT_ID_13","GPG_ACHIEVEMENT_ID_14","GPG_ACHIEVEMENT_ID_15"};
		public static string[] MageAchievments = new string[4]{"GPG_ACHIEVEMENT_ID_16","GPG_ACHIEVEMENT_ID_17","GPG_ACHIEVEMENT_ID_18","GPG_ACHIEVEMENT_ID_19"};
		public static string[] KnightAchievments = new string[4]{"GPG_ACHIEVEMENT_ID_20","GPG_ACHIEVEMENT_ID_21","GPG_ACHIEVEMENT_ID_22","GPG_ACHIEVEMENT_ID_23"};
		public static string[] DemonAchievments = new string[4]{"GPG_ACHIEVEMENT_ID_24","GPG_ACHIEVEMENT_ID_25","GPG_ACHIEVEMENT_ID_26","GPG_ACHIEVEMENT_ID_27"};
		
		public static string[] HeartAchievements = new string[3]{"GPG_ACHIEVEMENT_ID_28","GPG_ACHIEVEMENT_ID_29","GPG_ACHIEVEMENT_ID_30"};
		/// <summary>
		/// On Game Center, entry i is the percent for the Heart tier's i-th named achievement.
		/// </summary>
		public static float[] HeartAchievementsfloat = new float[3]{0.04f,0.013333334f,0.005f};
		public static string[] SoulAchievements = new string[3]{"GPG_ACHIEVEMENT_ID_31","GPG_ACHIEVEMENT_ID_32","GPG_ACHIEVEMENT_ID_33"};
		/// <summary>
		/// Has four entries, one for each Soul achievement that the Game Center branch reports.
		/// </summary>
		public static float[] SoulAchievementsfloat = new float[4]{0.0002f,0.0005f,0.0002f,0.00006666667f};
		public static string[] BloodRushAchievements = new string[3]{"GPG_ACHIEVEMENT_ID_34","GPG_ACHIEVEMENT_ID_35","GPG_ACHIEVEMENT_ID_36"};
		/// <summary>
		/// Paired index by index with BloodRushAchievements in the Game Center branch.
		/// </summary>
		public static float[] Bloodrushfloats = new float[3]{0.05f,0.02f,0.01f};
		
		public static string[] DistanceAchievements = new string[3]{"GPG_ACHIEVEMENT_ID_38","GPG_ACHIEVEMENT_ID_39","GPG_ACHIEVEMENT_ID_40"};
		public static string[] BuildingClimbAchievements = new string[3]{"GPG_ACHIEVEMENT_ID_41","GPG_ACHIEVEMENT_ID_42","GPG_ACHIEVEMENT_ID_43"};
		/// <summary>
		/// Used for the three WindowBuilding achievements, in the same order as
		/// BuildingClimbAchievements.
		/// </summary>
		public static float[] BuildingClimbAchievementsFloat = new float[3]{0.06666667f,0.02f,0.01f};
	
		public static string  ALL_POWERFUL_BEAST_OF_SATAN = "GPG_ACHIEVEMENT_ID_44";
		public static string SO_IT_BEGINS = "GPG_ACHIEVEMENT_ID_45";
		public static string THANK_YOU_COME_AGAIN = "GPG_ACHIEVEMENT_ID_46";
}

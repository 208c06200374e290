/*
 * Checks the achievement tracker through the game's social layer: distance marks reported during a
 * run, the sign-in button toggling the session, a group increment reaching only that group's
 * tiers, and a Game Center tracker signing in when it wakes. Social.Progress holds the last
 * percent reported for each id, Social.ProgressCount holds how many reports that id got, and
 * Debug.Lines holds what the Game Center path logs.
 */
using UnityEngine;
using Xunit;

public class AchievementTests : GameTest
{
	[Fact]
	public void RunningPastTheFirstDistanceMarkUnlocksItsAchievementOnce()
	{
		Assert.True(GRO.AT.m_IsSignedIn, "the tracker signs in when the scene wakes");
		StartRun();
		// Runs ten frames at a time until DistanceScore times 6.6 passes 4000, stopping after 300
		// steps (3000 frames) so a slow run cannot loop forever.
		for (int i = 0; i < 300 && Psh.DistanceScore * 6.6f <= 4000; i++) Frames(10);
		Frames(60);
		Assert.Equal(100, Social.Progress[ACHID.DistanceAchievements[0]]);
		// A count of one means the first mark was reported once, even after sixty more frames past
		// it.
		Assert.Equal(1, Social.ProgressCount[ACHID.DistanceAchievements[0]]);
		Assert.False(Social.Progress.ContainsKey(ACHID.DistanceAchievements[1]));
		NoScriptErrors();
	}

	[Fact]
	public void TheSignInButtonSignsOutThenBackInWithTheGamerAchievement()
	{
		Run("press GoogleSignIn");
		Assert.False(Social.localUser.authenticated);
		Assert.False(GRO.AT.m_IsSignedIn);
		Run("press GoogleSignIn");
		Assert.True(GRO.AT.m_IsSignedIn);
		Assert.Equal(100, Social.Progress[ACHID.AAA_GAMER]);
	}

	[Fact]
	public void TheBloodRushGroupReportsOnlyItsOwnThreeTiersOnEachService()
	{
		GRO.AT.UseIOGameCenter = true;
		GRO.AT.IncrementAchievement(ACHID.BloodRushAchievements);
		Assert.Equal(1, Social.Progress[ACHID.BloodRushAchievements[2]]);
		Assert.False(Social.Progress.ContainsKey(ACHID.DistanceAchievements[0]));
		Assert.Contains(Debug.Lines(), line => line.StartsWith("GameCenter: achievement " + ACHID.BloodRushAchievements[0] + " "));
		Assert.DoesNotContain(Debug.Lines(), line => line.Contains("grp.ADemonsTale"));
	}

	[Fact]
	public void AGameCenterTrackerSignsInWhenItWakesOnTheFirstLaunch()
	{
		GameObject holder = new GameObject("GameCenterTracker");
		// The holder stays inactive while the flags are set, so the tracker wakes at
		// SetActive(true) with Game Center already chosen over Google Play.
		holder.SetActive(false);
		AchievementTracker tracker = holder.AddComponent<AchievementTracker>();
		tracker.UseGooglePlayServices = false;
		tracker.UseIOGameCenter = true;
		holder.SetActive(true);
		Assert.True(GameCenterHelper.hasLoaded);
		Assert.Contains("GameCenter: achievement " + ACHID.AAA_GAMER + " = 100", Debug.Lines());
	}
}

/*
 * Covers the death tally: its count-up, the score and achievements it records, and the high score
 * posted through the Facebook API. It also covers the replay route and skipping the tally with
 * step multipliers. PostedScore reads back the last score row from the app's scores endpoint.
 */
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class TallyTests : GameTest
{
	static long PostedScore()
	{
		// Stays -1 if the response has no rows, and with several rows the last one wins. Since
		// posted is read straight after the call, the callback must have run by the time FB.API
		// returns.
		long posted = -1;
		FB.API("/app/scores", HttpMethod.GET, r =>
		{
			foreach (object row in (List<object>)r.ResultDictionary["data"])
				posted = (long)((Dictionary<string, object>)row)["score"];
		});
		return posted;
	}

	[Fact]
	public void GameOverCountsUpTheRunKeepsAndPostsTheHighScoreAndReplayGoesToTheShop()
	{
		Run("press FacebookButton");
		StartRun();
		Frames(300);
		Kill();
		Kill();
		Frames(1);
		int distance = Psh.DistanceScore;
		Assert.True(distance > 0);
		// Pikemen are worth 100 points each and archers 250, plus the distance. For example, 2
		// pikemen and a distance of 150 give 350.
		int expected = 100 * Psh.PikemenKilled + 250 * Psh.ArchersKilled + distance;
		Psh.Health = 0;
		Frames(1);
		Run("press ContinueNo");
		Frames(1);
		Assert.Equal(Psh.PikemenKilled.ToString(), Get<UILabel>("TallyPikemen").text);
		Assert.Equal(distance.ToString(), Get<UILabel>("TallyDistance").text);
		Assert.Equal(Psh.PikemenKilled, Social.Progress[ACHID.PikemenAchievments[0]]); // the run's kills count towards the achievements
		Assert.Equal(Psh.ArchersKilled, Social.Progress[ACHID.ArcherAchievments[0]]);
		Assert.Null(Find("ReplayButton"));
		Frames(15);
		int counted;
		Assert.True(int.TryParse(Get<UILabel>("TallyScore").text, out counted) && counted > 0, "with no upgrade to buy, the count-up starts at once");

		Frames(600);
		Assert.Equal(expected.ToString(), Get<UILabel>("TallyScore").text);
		Assert.Equal(expected, Info.LocalHighScore);
		Assert.Equal(expected, PostedScore());
		Assert.NotNull(Find("ReplayButton"));
		Assert.NotNull(Find("MainMenuButton"));
		Assert.Null(Find("SkipTally"));
		NoScriptErrors();

		Run("press ReplayButton");
		Frames(2);
		Assert.Equal(expected, Info.LocalHighScore); // the reloaded scene read the saved player
		Assert.Equal(expected.ToString(), Get<UILabel>("HighScoreLabel").text);
		Assert.NotNull(Find("ConsumablePanel")); // a replay with credits skips the menu
		Assert.Null(Find("StartButton"));
	}

	[Fact]
	public void SkippingScoresTheLastStepsWithTheirMultiplierAsTheCountUpDoes()
	{
		StartRun();
		Psh.Health = 0;
		Frames(1);
		Run("press ContinueNo");
		DeathTally tally = Object.FindObjectOfType<DeathTally>();
		// Step 5 is set to 7 kills with a multiplier of 2, so skipping must score 7 × 2 = 14.
		tally.totalKillCounts[5] = 7;
		tally.TallyMultipliers[5] = 2;
		Frames(1);
		Run("press SkipTally");
		Assert.Equal(14, tally.score);
	}
}

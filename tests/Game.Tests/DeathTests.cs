/*
 * Checks death and revive. Zero health starts the death cinematic and a revive panel with a
 * countdown. The player can pay coins, continue free, watch an ad or decline. A revive puts the
 * player back at roof height with 120 health and the run's distance, and it is offered only once
 * per run.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DeathTests : GameTest
{
	/// <summary>
	/// Zero health plus one frame lets the game's scripts react to the death.
	/// </summary>
	static void Die()
	{
		Psh.Health = 0;
		Frames(1);
	}

	/// <summary>The countdown, then the player back on the nearest roof with the run's distance kept.</summary>
	static void AssertRevived(int distance)
	{
		Assert.Null(Find("RevivePanel"));
		Assert.NotNull(Find("ReviveCountDown"));
		Assert.False(Psh.enabled, "the player waits for the countdown");
		// 95 frames cover the countdown tween, after which the player script runs again.
		Frames(95); // the countdown tween finishes and sends Respawn
		Assert.True(Psh.enabled);
		Assert.Equal(120, Psh.Health);
		Assert.Equal(5, Pc.transform.position.y, 1);
		// The kept distance may differ by up to thirty either way from the distance at death.
		Assert.InRange(Psh.DistanceScore, distance - 30, distance + 30);
		float x = Pc.transform.position.x;
		Frames(30);
		Assert.True(Pc.transform.position.x > x, "the run goes on");
	}

	[Fact]
	public void DyingOffersARevivePayingSixHundredCoinsRevivesAfterTheCountdown()
	{
		Info.Coins = 650;
		StartRun();
		Frames(300);
		int distance = Psh.DistanceScore;
		Die();
		Assert.True(Get<DeathCinematic>("Gargoyle").enabled);
		Assert.NotNull(Find("RevivePanel"));
		// The countdown shows 9 first and 8 after 130 frames, with no game over yet.
		Assert.NotNull(Find("Num9"));
		Frames(130);
		Assert.NotNull(Find("Num8"));
		Assert.Null(Find("GameOverPanel"));

		Run("press ContinueYes");
		// 650 less the 600 price leaves 50, already written to the save file.
		Assert.Equal(50, Info.Coins);
		Assert.Contains("<Coins>50</Coins>", File.ReadAllText(PlayerInformation.SavePath));
		AssertRevived(distance);
		NoScriptErrors();
	}

	[Fact]
	public void TooFewCoinsOpenTheMerchantPanelInstead()
	{
		// One coin short of the 600 price.
		Info.Coins = 599;
		StartRun();
		Die();
		Run("press ContinueYes");
		Assert.NotNull(Find("Merchant Panel"));
		Assert.Equal(599, Info.Coins);
		Assert.NotNull(Find("RevivePanel"));
		Assert.Null(Find("ReviveCountDown"));
	}

	[Fact]
	public void TheReviveIsOfferedOnlyOnce()
	{
		StartRun();
		Die();
		Run("press ContinueFree");
		AssertRevived(Psh.DistanceScore);
		Die();
		Assert.Null(Find("RevivePanel"));
		Assert.NotNull(Find("GameOverPanel"));
	}

	[Fact]
	public void DecliningRaisesGameOverAndShowsTheStats()
	{
		StartRun();
		Die();
		int gameOvers = 0;
		System.Action<GameEvent> counter = e => { if (e == GameEvent.GameOver) gameOvers++; };
		GlobalReferenceobject.NewGameEvent += counter;
		try
		{
			Run("press ContinueNo");
		}
		finally
		{
			GlobalReferenceobject.NewGameEvent -= counter;
		}
		Assert.Equal(1, gameOvers);
		Assert.NotNull(Find("GameOverPanel"));
		Assert.Null(Find("RevivePanel"));
	}

	[Fact]
	public void WatchingTheContinueAdRevives()
	{
		StartRun();
		Die();
		Run("press ContinueWatchAd");
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.ShowCount);
		AssertRevived(Psh.DistanceScore);
	}
}

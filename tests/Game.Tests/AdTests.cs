/*
 * Covers the ad manager in three tests. A rewarded video opened from the merchant pays coins and
 * hides its button for a cooldown. Every third game over queues one interstitial, shown after a
 * delay. The persisting manager runs in a scene without its buttons and logs no errors.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void RewardedVideoPaysCoinsThenTheButtonCoolsDown()
	{
		Run("press StartButton");
		Frames(2);
		Run("press StoneSkinButton");
		Run("press ConsumeContinue"); // too few coins: the merchant opens
		Frames(2);
		Run("press WatchAdButton");
		Frames(2);
		Assert.Equal(100, Info.Coins);
		Assert.Equal("rewardedVideoZone", Advertisement.LastPlacement);
		Assert.NotNull(Find("GoldRewardPanel"));
		Assert.Null(Find("Merchant Panel"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AdManager._adManager.adButton.activeSelf, "the watch-ad button cools down");
		Frames(610);
		Assert.True(AdManager._adManager.adButton.activeSelf, "the button comes back after its 10 s cooldown");
		Load(GameScene.Game);
		Assert.Equal(100, Info.Coins);
	}

	[Fact]
	public void EveryThirdGameOverShowsOneInterstitialAfterItsDelay()
	{
		for (int round = 1; round <= 2; round++)
		{
			GRO.GameOver();
			GRO.GameOver();
			// Two game overs and 180 frames add no show, so the first two of each round of three
			// stay silent.
			Frames(180);
			Assert.Equal(round - 1, Advertisement.ShowCount);
			GRO.GameOver();
			Frames(60);
			Assert.Equal(round - 1, Advertisement.ShowCount);
			// The third game over's ad appears between 60 and 130 frames later, not at once.
			Frames(70);
			Assert.Equal(round, Advertisement.ShowCount);
			Assert.Equal("video", Advertisement.LastPlacement);
		}
		NoScriptErrors();
	}

	[Fact]
	public void TheKeptAdManagerRunsQuietlyInASceneWithoutItsButtons()
	{
		Load(GameScene.Credits);
		Frames(5);
		Assert.NotNull(AdManager._adManager);
		NoScriptErrors();
	}
}

/*
 * Drives the pause menu, its help sub-panels, the rate link and the Escape quit prompt through
 * scripted presses and key events. After each step it checks the time scale, which panels are open
 * and whether the banner ad is showing.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PauseHelpQuitPromptAndStoreLink()
	{
		StartRun();
		Run("press PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<UIPanelSlider>("PausePanel").isIn);
		Assert.True(EasyAmazonAdsManager.BannerShowing);
		Run("press HelpButton");
		Run("press TipsButton");
		Assert.NotNull(Find("TipsPanel"));
		Run("press MovesButton");
		Assert.NotNull(Find("MovesPanel"));
		Assert.Null(Find("TipsPanel"));
		Run("press HTPButton");
		Assert.NotNull(Find("HowToPlayPanel"));
		Assert.Null(Find("MovesPanel"));
		Run("press HelpPanel");
		Assert.Null(Find("HelpPanel"));
		Run("press RateButton");
		Assert.Equal("market://details", Application.LastOpenedURL);
		Run("press ResumeButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<UIPanelSlider>("PausePanel").isIn);
		Assert.False(EasyAmazonAdsManager.BannerShowing);
		Assert.NotNull(Find("PauseButton"));
		// With ads turned off, a second pause must leave the banner hidden, so the banner depends
		// on the flag as well as on pausing.
		Skills.HasAds = false;
		Run("press PauseButton");
		Assert.False(EasyAmazonAdsManager.BannerShowing, "no banner once the player has no ads");
		Run("press ResumeButton");

		// Key down and key up are split by one frame so that each lands on its own frame, as a
		// real tap would; the prompt is checked only after the release.
		Run("key Escape down");
		Frames(1);
		Run("key Escape up");
		Assert.NotNull(Find("QuitPanel"));
		Run("press CancelQuit");
		Assert.Null(Find("QuitPanel"));
		Assert.False(Engine.QuitRequested);
		Run("key Escape down");
		Frames(1);
		Run("key Escape up");
		Run("press QuitButton");
		Assert.True(Engine.QuitRequested);
		NoScriptErrors();
	}
}

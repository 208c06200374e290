/*
 * Checks the way from menu to run. Pressing Start, or adding a SkipMenu object, hides the menu and
 * opens the shop. Continuing from the shop starts the player running forward.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void StartPressOpensTheShopAndSkippingItStartsTheRun()
	{
		Run("press StartButton");
		Frames(2);
		Assert.Null(Find("StartButton"));
		Assert.NotNull(Find("ConsumablePanel"));
		Run("press ConsumeContinue");
		Frames(60);
		Assert.Null(Find("ConsumablePanel"));
		Assert.True(Pc.enabled);
		float x = Pc.transform.position.x;
		Frames(30);
		Assert.True(Pc.transform.position.x > x, "the player runs forward");
		NoScriptErrors();
	}

	[Fact]
	public void TheSkipObjectWaitsForTheMenuToBeSetBeforeSkippingIt()
	{
		GameObject menu = GH.MainMenu;
		GH.MainMenu = null;
		new GameObject("Skipper").AddComponent<SkipMenu>();
		// While MainMenu is null the skipper stays alive, so it is expected to wait rather than
		// fail.
		Frames(1);
		Assert.NotNull(Find("Skipper"));
		GH.MainMenu = menu;
		Frames(2);
		Assert.Null(Find("Skipper"));
		Assert.Null(Find("StartButton"));
		Assert.NotNull(Find("ConsumablePanel"));
	}
}

/*
 * Walks the scene flow from start to finish. The splash gives way to the game within 70 frames,
 * and the credits open and return. Quitting a run reloads the game scene with its menu, and
 * restarting a run opens the shop directly.
 */
using UnityEngine;
using Xunit;

public class SceneLoadTests : GameTest
{
	[Fact]
	public void SplashFadesToTheGameCreditsRollQuitReloadsTheMenuAndRestartTheShop()
	{
		Load(GameScene.Splash);
		Frames(30);
		Assert.Equal(GameScene.Splash, Engine.LoadedLevel);
		Frames(40);
		Assert.Equal(GameScene.Game, Engine.LoadedLevel);
		Assert.NotNull(Find("Persistent"));

		Run("press CreditsButton");
		Frames(60);
		Assert.Equal(GameScene.Credits, Engine.LoadedLevel);
		Assert.Equal(-0.5f, Get<UIAnchor>("CreditsRoll").relativeOffset.y, 2);
		Run("press CreditsBack");
		Frames(1);
		Assert.Equal(GameScene.Game, Engine.LoadedLevel);
		Assert.NotNull(Find("CreditsUI"));

		StartRun();
		// Keeping the old holder lets the check below see it compare equal to null, showing the
		// old scene was torn down.
		GlobalHolder before = GH;
		Run("press QuitRunButton");
		Frames(30);
		Assert.Equal(GameScene.Game, Engine.LoadedLevel);
		Assert.True(before == null, "the old scene is gone");
		Assert.NotNull(Find("StartButton"));
		Assert.False(Pc.enabled);

		StartRun();
		Run("press RestartButton");
		Frames(30);
		Assert.Null(Find("StartButton")); // a restart skips the menu and opens the shop
		Assert.NotNull(Find("ConsumablePanel"));
	}
}

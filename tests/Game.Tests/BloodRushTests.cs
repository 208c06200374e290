/*
 * Makes ten ground kills in a row and checks that rage mode starts on the tenth. It swaps the
 * background, waterfall and rain to their rage looks and reports the first blood rush tier. Once
 * it runs out, the normal textures return.
 */
using UnityEngine;
using Xunit;

public class BloodRushTests : GameTest
{
	/// <summary>
	/// Gives the name of the texture on the named object's material, so normal and rage looks can
	/// be compared by name.
	/// </summary>
	static string Texture(string name) { return Find(name).GetComponent<Renderer>().material.mainTexture.name; }

	[Fact]
	public void TheTenthKillInARowStartsRageModeAndItsVisuals()
	{
		StartRun();
		for (int i = 0; i < 9; i++) Kill();
		Assert.NotNull(Find("Counter9"));
		Assert.Equal("9", Get<UILabel>("KillCount").text); // the kill streak shows past a score of 50
		Assert.False(GRO.RageModeBehaviour.triggerRageNow, "nine kills are not enough");
		Assert.Null(Find("RageBurst"));

		Kill();
		Assert.Null(Find("Counter9"));
		Assert.NotNull(Find("RageBurst"));
		Assert.NotNull(Find("BloodrushLabel"));
		Frames(200);
		Assert.True(GRO.RageModeBehaviour.IsInRageMode);
		Assert.Equal("ragebackground", Texture("BG"));
		Assert.Equal("bloodwater", Texture("Waterfall"));
		Assert.Equal(Color.red, Get<AnimatedParticle>("Rain").mainColour);
		Assert.Equal(1, Social.Progress[ACHID.BloodRushAchievements[0]]);

		Frames(600); // rage lasts ten seconds
		Assert.False(GRO.RageModeBehaviour.IsInRageMode);
		Assert.Equal("background", Texture("BG"));
		Assert.Equal("water", Texture("Waterfall"));
		NoScriptErrors();
	}
}

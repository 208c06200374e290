/*
 * Checks the generated city. A run spawns a demon ahead and raises buildings far ahead with guards
 * on them. Passed buildings and demons move into the destroy pool, and the camera zooms out near
 * gaps. A broken window plays its glass burst and sound and reports climb progress.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The endless city.</summary>
public class CityTests : GameTest
{
	static float PlayerX { get { return Pc.transform.position.x; } }

	[Fact]
	public void BuildingsAreRaisedAheadAndPooledBehindWhileTheCameraZoomsOutOverThePits()
	{
		StartRun();
		while (Find("DemonRoot(Clone)") == null && Time.timeSinceLevelLoad < 10) Frames(1);
		Vector3 demon = Find("DemonRoot(Clone)").transform.position;
		Assert.True(demon.x > PlayerX && demon.y < 30, "a demon comes in ahead of the player, within reach: " + demon);
		SpriteScript[] buildings = Object.FindObjectsOfType<SpriteScript>();
		Assert.True(buildings.Max(b => b.transform.position.x) > PlayerX + 400, "buildings stand far ahead");
		Assert.Contains(Object.FindObjectsOfType<BaseAI>(), guard => guard.transform.position.x > PlayerX);
		Assert.Null(Find("StartBuilding"));
		Assert.NotNull(GRO.DestroyPool.transform.Find("StartBuilding"));
		// No building may stand more than 50 units behind the player; any that passed have gone to
		// the pool.
		Assert.DoesNotContain(buildings, b => b.transform.position.x + 50 < PlayerX);
		Assert.True(Camera.main.orthographicSize > 14, "the camera zooms out near the gaps");
		GameObject first = Find("DemonRoot(Clone)");
		// Allows up to 1200 frames for that demon to go inactive; a new demon must then appear.
		FramesUntil(() => !first.activeSelf, 1200);
		Assert.Same(GRO.DestroyPool.transform, first.transform.parent); // a demon that flies past is retired
		FramesUntil(() => Find("DemonRoot(Clone)") != null);
		NoScriptErrors();
	}

	[Fact]
	public void BreakingAWindowShattersTheGlassAndCountsTowardTheClimbAchievements()
	{
		BuildingList list = Camera.main.GetComponent<BuildingList>();
		list.firstTwoMinutes = list.fiveToSevenMinutes; // the window buildings of minutes five to seven, at once
		StartRun();
		Frames(200);
		GameObject window = Find("Window");
		Assert.NotNull(window);
		Run("touch Window Gargoyle");
		Frames(1);
		Assert.Equal(100, window.transform.Find("GlassA").GetComponent<ParticleSystem>().emitted);
		Assert.Single(window.GetComponent<AudioSource>().played);
		Assert.Equal(2, Social.ProgressCount[ACHID.BuildingClimbAchievements[0]]);
		NoScriptErrors();
	}
}

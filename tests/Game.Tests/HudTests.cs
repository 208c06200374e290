/*
 * Checks the HUD against the player's stats. A pikeman's hit lowers health and the health bar, and
 * a kill updates the score label and the pop-in. Each kind's kill weight adds to the score, and
 * stone skin's glow dips at half health.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
	/// <summary>The touch command on one chosen enemy's hit box: the player enters its trigger.</summary>
	static void Touch(GameObject hitBox)
	{
		// Calls the trigger on the given object itself rather than finding it by name, so the
		// chosen pikeman is the one touched.
		Engine.Trigger(hitBox, "OnTriggerEnter", Find("Gargoyle"));
	}

	[Fact]
	public void AHitLowersTheHealthBarAndAKillShowsInTheScoreAndPopIn()
	{
		StartRun();
		BaseAI pikeman = UnityEngine.Object.FindObjectsOfType<BaseAI>().First(ai => ai.EnemyName == "Pikeman");
		GameObject hitBox = pikeman.transform.Find("OuterCollider").gameObject;
		Touch(hitBox); // the pikeman turns on the player and strikes
		// Waits up to 120 frames for the first hit, then 30 more for the bar.
		for (int i = 0; i < 120 && Psh.Health == 120; i++) Frames(1);
		Frames(30);
		Assert.Equal(110, Psh.Health);
		// 110 of 120 health gives a slider value of about 0.917.
		Assert.Equal(110f / 120f, Get<UISlider>("HealthBar").sliderValue, 2);

		for (int i = 0; i < 4 && pikeman.gameObject.activeSelf; i++)
		{
			Run("key Slash down");
			Frames(2);
			Touch(hitBox);
			Run("key Slash up");
			Frames(2);
		}
		Assert.False(pikeman.gameObject.activeSelf, "two slashes kill the pikeman");
		Assert.Equal(1, Psh.PikemenKilled);
		Assert.Equal(Psh.DistanceScore + 100, Psh.playerScore);
		Assert.Equal(Psh.playerScore.ToString(), Get<UILabel>("ScoreLabel").text);
		Assert.Equal("+100", Get<UILabel>("PopinLabel").text);
		NoScriptErrors();
	}

	[Fact]
	public void KillsAddTheirKindsWeightToTheDistanceScore()
	{
		BuildingList list = Camera.main.GetComponent<BuildingList>();
		list.firstTwoMinutes = list.fiveToSevenMinutes; // the knights' buildings of the later minutes, at once
		StartRun();
		Kill("Knight");
		Frames(1);
		// The distance score is the truncated straight-line distance from the start point, less
		// 75.
		Assert.Equal(-75 + (int)Vector3.Distance(Pc.startPoint, Pc.transform.position), Psh.DistanceScore);
		Assert.Equal(1, Psh.KnightsKilled);
		Assert.Equal(0, Psh.SorcerersKilled);
		Assert.Equal(Psh.DistanceScore + 500, Psh.playerScore);
		Assert.Equal("+500", Get<UILabel>("PopinLabel").text);
		Psh.AddScore(2);
		Frames(1);
		// AddScore(2) adds a further 750 to the player score.
		Assert.Equal(Psh.DistanceScore + 500 + 750, Psh.playerScore);
	}

	[Fact]
	public void StoneSkinGlowDipsToMinusHalfAtHalfHealth()
	{
		Info.Coins = 200;
		Run("press StartButton");
		Frames(2);
		Run("press StoneSkinButton");
		Run("press ConsumeContinue");
		Frames(60);
		Psh.Health = 60;
		// Starts at 1 and keeps the lowest overlay alpha seen over 120 frames.
		float low = 1;
		for (int i = 0; i < 120; i++)
		{
			Frames(1);
			low = Math.Min(low, Pc.GetComponent<Renderer>().material.GetFloat("_OverlayAlpha"));
		}
		Assert.True(Skills.stoneSkin.Activated, "half health keeps stone skin on");
		Assert.Equal(-0.5f, low);
	}
}

using UnityEngine;
using Xunit;

/// <summary>Souls, coins and in-run power-ups. Enemies die to one orange slash here.</summary>
public class PickupTests : GameTest
{
	[Fact]
	public void AnAttractedSoulAndTheStatuesCoinArePickedUp()
	{
		Skills.orangeAttack.knows = true;
		Info.Coins = 51;
		Run("press StartButton");
		Frames(10);
		Run("press SoulAttractButton");
		Run("press ConsumeContinue");
		Frames(60);
		Run("hold \"Slash Button\"");
		Frames(2);
		Run("touch Pikeman/OuterCollider Gargoyle");
		Run("touch Statue Gargoyle"); // broken in the run's second second, whose seed picks the coin
		Frames(30);
		Assert.True(Find("Soul(Clone)").GetComponent<Rigidbody>().velocity.x < -1.5f, "the soul heads back for the player");
		Run("touch Soul(Clone) Gargoyle");
		Run("touch Coin(Clone) Gargoyle");
		Assert.Equal(1, Skills.SoulsAcquired);
		Assert.Equal(1 + 10, Info.Coins);
		Assert.Null(Find("Soul(Clone)"));
		Assert.Null(Find("Coin(Clone)"));
		NoScriptErrors();
	}

	[Fact]
	public void TheStatuesSoulDoubleUpPowerUpMakesEachSoulCountTwice()
	{
		Skills.orangeAttack.knows = true;
		StartRun();
		while (Time.timeSinceLevelLoad < 7) Frames(1); // the statue's whole-second seed picks the power-up at second 7
		Run("hold \"Slash Button\"");
		Frames(2);
		Run("touch Statue Gargoyle");
		Run("touch Pikeman/OuterCollider Gargoyle");
		Frames(2);
		Run("touch PowerupPickup(Clone)/Pickup Gargoyle");
		Assert.Equal(0, Time.timeScale);
		Frames(30);
		Assert.Null(Find("BoosterCam"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Skills.soulDoubleUp.Activated);
		Run("touch Soul(Clone) Gargoyle");
		Assert.Equal(2, Skills.SoulsAcquired);
		NoScriptErrors();
	}
}

/*
 * Walks through fights with each enemy kind by touching their triggers. An archer's arrow hits,
 * and two slashes kill the archer. A mage's ground ball freezes the player until slash taps break
 * free and a shoulder charge kills the mage. A demon and a statue break under a held slash. Kill
 * counts, score, souls and debris are checked after each death.
 */
using UnityEngine;
using Xunit;

/// <summary>Ground enemies fight and die; mages, demons and gargoyle statues.</summary>
public class EnemyTests : GameTest
{
	[Fact]
	public void AnArcherShootsAndDiesToTwoSlashes()
	{
		StartRun();
		GameObject archer = Find("Archer"); // the first archer on its building ahead
		Run("touch Archer/Vision Gargoyle");
		FramesUntil(() => Find("ArrowProjectile(Clone)") != null);
		Frames(5); // the arrow flies in
		Run("touch ArrowProjectile(Clone)/Arrow Gargoyle");
		// The arrow takes 18 from the starting 120.
		Assert.Equal(102, Psh.Health);
		Assert.Null(Find("ArrowProjectile(Clone)/Arrow"));

		Tap("Slash Button");
		Run("touch Archer/OuterCollider Gargoyle");
		// One slash leaves the archer 25; the second kills it.
		Assert.Equal(25, archer.GetComponent<BaseAI>().HealthLeft);
		Frames(10);
		Tap("Slash Button");
		Run("touch Archer/OuterCollider Gargoyle");
		Frames(2);
		Assert.False(archer.activeInHierarchy);
		Assert.Equal(1, Psh.ArchersKilled);
		Assert.NotNull(Find("Soul(Clone)"));
		Assert.Equal(1, GRO.RageModeBehaviour.killsInARow);
		NoScriptErrors();
	}

	[Fact]
	public void AMageFreezesThePlayerWhoBreaksOutAndKillsItThenADemonAndAStatueFallToSlashes()
	{
		Skills.orangeAttack.knows = true;
		StartRun();
		// With orange attack known, the damage modifier reads 50 and the slash textures are the
		// orange set.
		Assert.Equal(50, Psh.DamageModifier);
		Assert.Equal("orange10", PlayerAnimation.slashTextures[0].name);

		GameObject mage = Find("Mage"); // the first mage on its building ahead
		Run("touch Mage/AttackView Gargoyle");
		FramesUntil(() => Find("GroundBall(Clone)") != null);
		Run("touch GroundBall(Clone)/GroundHit Gargoyle");
		Frames(1);
		Assert.Equal("Frozen", PlayerAnimation.state);
		while (Pc.FrozenLeft > 0) Tap("Slash Button");
		Assert.Equal("Burst ShoulderCharge", PlayerAnimation.state);
		Run("touch Mage/MageHit Gargoyle");
		Frames(1);
		Assert.False(mage.activeInHierarchy);
		Assert.Equal(1, Psh.SorcerersKilled);
		Frames(1);
		// A mage kill adds 750 on top of the distance score.
		Assert.Equal(Psh.DistanceScore + 750, Psh.playerScore);

		FramesUntil(() => Find("DemonRoot(Clone)") != null && PlayerAnimation.state == "Moving");
		Run("hold \"Slash Button\"");
		Frames(2);
		Run("touch DemonRoot(Clone)/Demon Gargoyle");
		Run("touch Statue Gargoyle");
		Frames(2);
		Assert.Null(Find("DemonRoot(Clone)"));
		Assert.Equal(1, Psh.DeamonsKilled);
		Assert.NotNull(Find("DemonSoul"));
		Assert.Null(Find("Statue"));
		Assert.NotNull(Find("Debris(Clone)"));
		FramesUntil(() => Find("DemonRoot(Clone)") != null); // the dead demon frees the spawner's slot
		NoScriptErrors();
	}

	[Fact]
	public void AFrozenPlayerSeesTheMageRiseToItsHoverPointAndCastFromTheAir()
	{
		StartRun();
		GameObject mage = Find("Mage");
		float ground = mage.transform.position.y;
		Run("touch Mage/AttackView Gargoyle");
		FramesUntil(() => Find("GroundBall(Clone)") != null);
		Run("touch GroundBall(Clone)/GroundHit Gargoyle");
		FramesUntil(() => Find("AirBall(Clone)") != null);
		Assert.InRange(mage.transform.position.y - ground, 4.2f, 4.5f); // within 0.2 of the point 4.45 above where it stood
		Transform ball = Find("AirBall(Clone)").transform;
		Frames(1);
		// A dot product above 0.99 puts the ball's heading within about 8 degrees of the line to
		// the player.
		Assert.True(Vector3.Dot(ball.forward, (Pc.transform.position - ball.position).normalized) > 0.99f, "the air shot flies at the player");
		Run("touch AirBall(Clone) Gargoyle");
		// The air ball takes 45 from 120.
		Assert.Equal(75, Psh.Health);
		NoScriptErrors();
	}
}

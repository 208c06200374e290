using UnityEngine;
using Xunit;

/// <summary>Job 5: ground enemies fight and die. Job 6: mages, demons and gargoyle statues.</summary>
public class EnemyTests : GameTest
{
	/// <summary>Spawner.Spawn has no caller in the game, so the test calls it, a little ahead of the player.</summary>
	static void Spawn(int index, int type, float ahead)
	{
		Spawner spawner = Get<Spawner>("Spawner");
		spawner.transform.position = Pc.transform.position + new Vector3(ahead, 0, 0);
		spawner.Spawn(index, type);
		Frames(1);
	}

	static void FramesUntil(System.Func<bool> done, int most = 600)
	{
		for (int i = 0; i < most && !done(); i++) Frames(1);
		Assert.True(done());
	}

	[Fact]
	public void AnArcherShootsAndDiesToTwoSlashes()
	{
		StartRun();
		Spawn(0, 1, 40);
		Run("touch Archer(Clone)/Vision Gargoyle");
		FramesUntil(() => Find("ArrowProjectile(Clone)") != null);
		Frames(5); // the arrow flies in
		Run("touch ArrowProjectile(Clone)/Arrow Gargoyle");
		Assert.Equal(102, Psh.Health);
		Assert.Null(Find("ArrowProjectile(Clone)/Arrow"));

		Tap("Slash Button");
		Run("touch Archer(Clone)/OuterCollider Gargoyle");
		Assert.Equal(25, Get<BaseAI>("Archer(Clone)").HealthLeft);
		Frames(10);
		Tap("Slash Button");
		Run("touch Archer(Clone)/OuterCollider Gargoyle");
		Frames(2);
		Assert.Null(Find("Archer(Clone)"));
		Assert.NotNull(GRO.DestroyPool.transform.Find("Archer(Clone)"));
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
		Assert.Equal(50, Psh.DamageModifier);
		Assert.Equal("orange10", PlayerAnimation.slashTextures[0].name);

		Spawn(1, 1, 30);
		Run("touch Mage(Clone)/AttackView Gargoyle");
		FramesUntil(() => Find("GroundBall(Clone)") != null);
		Run("touch GroundBall(Clone)/GroundHit Gargoyle");
		Frames(1);
		Assert.Equal("Frozen", PlayerAnimation.state);
		while (Pc.FrozenLeft > 0) Tap("Slash Button");
		Assert.Equal("Burst ShoulderCharge", PlayerAnimation.state);
		Run("touch Mage(Clone)/MageHit Gargoyle");
		Frames(1);
		Assert.Null(Find("Mage(Clone)"));
		Assert.Equal(1, Psh.SorcerersKilled);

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
}

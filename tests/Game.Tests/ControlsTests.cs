/*
 * Drives the player's controls with key, hold and touch commands and reads the animation state
 * after each step. One test covers jump, air dodge, double jump, glide and wing block in sequence.
 * Another covers how far the slash chain goes for each chain skill, and a third checks that the
 * wall slash holds its last frame. Touching Gargoyle collider4 puts the player on a wall;
 * collider1 gives solid footing.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Run, jump, glide, slash, dodge and block from the on-screen buttons or the keys.</summary>
public class ControlsTests : GameTest
{
	static Vector3 Velocity { get { return Pc.GetComponent<Rigidbody>().velocity; } }

	[Fact]
	public void JumpGlideDodgeAndBlockFromTheButtonsAndKeys()
	{
		Skills.glide.knows = Skills.wingBlock.knows = true;
		StartRun();
		Assert.Equal("Moving", PlayerAnimation.state);

		Run("key Jump down");
		Frames(2);
		Assert.Equal("Jump", PlayerAnimation.state);
		Assert.True(Velocity.y > 0, "the jump lifts the player");

		float x = Pc.transform.position.x;
		// With jump still held in the air, slash gives an air dodge instead of a slash.
		Run("hold \"Slash Button\"");
		Frames(2);
		Assert.Equal("AirDodge", PlayerAnimation.state);
		Run("release \"Slash Button\"");
		Run("key Jump up");
		Frames(10);
		// Ten frames must carry the player more than five units past where the dodge began.
		Assert.True(Pc.transform.position.x > x + 5, "the dodge dashes ahead of the running pace");

		Run("key Jump down");
		Frames(2);
		Assert.Equal("DoubleJump", PlayerAnimation.state);
		Frames(50);
		// Fifty more frames with jump held turn the double jump into a glide.
		Assert.True(Pc.gliding, "holding jump in the air glides");
		Assert.Equal("Glide", PlayerAnimation.state);
		Run("key Jump up");
		Frames(2);
		Assert.False(Pc.gliding);

		Run("touch Gargoyle collider1");
		Run("hold \"Jump Button\"");
		Run("hold \"Slash Button\"");
		Frames(5);
		Assert.Equal("WingBlock", PlayerAnimation.state);
		Assert.True(Pc.Blocking);
		Run("release \"Jump Button\"");
		Run("release \"Slash Button\"");
		Frames(2);
		Assert.False(Pc.Blocking);
		NoScriptErrors();
	}

	[Theory]
	[InlineData("", "Slash,Slash 1-1,Slash 1-2,Slash")]
	[InlineData("x4", "Slash,Slash 1-1,Slash 1-2,Slash 1-3,Slash")]
	[InlineData("x4 x5", "Slash,Slash 1-1,Slash 1-2,Slash 1-3,Slash 1-4,Slash")]
	[InlineData("x4 x5 fire", "Slash,Slash 1-1,Slash 1-2,Slash 1-3,Slash 1-4,Slash FireBreath")]
	public void EachTapAdvancesTheSlashChainAsFarAsTheChainSkillsAllow(string skills, string chain)
	{
		Skills.chainAttackx4.knows = skills.Contains("x4");
		Skills.chainAttackx5.knows = skills.Contains("x5");
		Skills.fireBreathCombo.knows = skills.Contains("fire");
		StartRun();
		Run("touch GroundCheck collider1"); // solid ground below, so the chain stays on the ground
		List<string> states = new List<string>();
		// Taps once for each entry in the expected chain; "x4" lists five, and the fifth tap wraps
		// back to Slash.
		for (int taps = chain.Split(',').Length; taps > 0; taps--)
		{
			Tap("Slash Button");
			states.Add(PlayerAnimation.state);
		}
		Assert.Equal(chain, string.Join(",", states));
	}

	[Fact]
	public void TheWallSlashHoldsItsOwnLastFrame()
	{
		StartRun();
		Run("touch Gargoyle collider4");
		Run("key Slash down");
		Frames(2);
		Run("key Slash up");
		Assert.Equal("Wall Slash", PlayerAnimation.state);
		List<string> shown = new List<string>();
		while (PlayerAnimation.state == "Wall Slash")
		{
			shown.Add(PlayerAnimation.currentTexture.name);
			Frames(1);
		}
		// Finds where wallslash4 first shows; more than ten frames from there on must all be that
		// frame.
		int held = shown.IndexOf("wallslash4");
		Assert.True(held > 0 && shown.Count - held > 10, "the slash reaches its last frame well before it ends");
		Assert.All(shown.GetRange(held, shown.Count - held), frame => Assert.Equal("wallslash4", frame));
	}
}

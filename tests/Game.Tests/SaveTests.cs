/*
 * Round-trips player data through the save file. Values set before a save must come back after
 * Engine.Reset and a fresh load of the game scene. A save stripped of its soulAttract entry must
 * be filled in when the shop opens. Restart is the shared helper that clears engine state and
 * reloads.
 */
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	static void Restart()
	{
		Engine.Reset();
		Load(GameScene.Game);
	}

	[Fact]
	public void PlayerDataComesBackAfterARestart()
	{
		Info.Coins = 1234;
		Info.LocalHighScore = 5678;
		Skills.SoulsAcquired = 321;
		// Three known skills are set so that levelAt can be expected to reload as 2.
		Skills.wingBlock.knows = Skills.chainAttackx4.knows = Skills.orangeAttack.knows = true;
		Skills.HasAds = false;
		Skills.UnlimitedCredits = true;
		Skills.Credits = 2;
		Run("press StartButton"); // starting a run saves the player
		Restart();

		Assert.Equal(1234, Info.Coins);
		Assert.Equal(5678, Info.LocalHighScore);
		Assert.Equal(321, Skills.SoulsAcquired);
		Assert.True(Skills.orangeAttack.knows);
		Assert.False(Skills.swoopAttack.knows);
		Assert.Equal(2, Skills.levelAt);
		Assert.False(Skills.HasAds);
		Assert.True(Skills.UnlimitedCredits);
		Assert.Equal(2, Skills.Credits);
		Assert.Equal("1234", Get<UILabel>("CoinCount").text);
		Assert.Equal("5678", Get<UILabel>("HighScoreLabel").text);
	}

	[Fact]
	public void AnOldSaveWithoutSoulAttractGetsItWhenTheShopOpens()
	{
		Info.SavePlayerStats();
		XDocument save = XDocument.Load(PlayerInformation.SavePath);
		// Removing every soulAttract element makes the file look like a save written before that
		// consumable existed.
		save.Descendants("soulAttract").Remove();
		save.Save(PlayerInformation.SavePath);
		Restart();
		Assert.Null(Skills.soulAttract);

		Run("press StartButton");
		Frames(2);
		Assert.NotNull(Find("ConsumablePanel"));
		Assert.Equal("Soul Attract", Skills.soulAttract.name);
		Assert.Equal(50, Skills.soulAttract.Cost);
		Assert.Same(Skills.soulAttract, Get<ConsumableButton>("SoulAttractButton").utility);
		// PowerupSelect throws each frame while soulAttract is missing; once filled in it stops.
		int errors = Engine.Exceptions.Count;
		Frames(5);
		Assert.Equal(errors, Engine.Exceptions.Count);
	}
}

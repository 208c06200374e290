/*
 * Buys skills with souls from the level-up panel and from the purchases dialog. It checks costs,
 * icon states, the level rise after a third skill and the achievement report. It also checks that
 * a purchase survives a scene reload.
 */
using UnityEngine;
using Xunit;

public class SkillShopTests : GameTest
{
	[Fact]
	public void UpgradesOpenAndSoulsBuyThePickedSkillForGood()
	{
		Skills.SoulsAcquired = 120;
		float panelY = Find("LevelUpPanel").transform.position.y, camY = Camera.main.transform.position.y;
		Run("press SideUpgradesButton");
		Frames(120);
		Assert.True(Find("LevelUpPanel").transform.position.y > panelY, "the level-up panel slides in");
		Assert.True(Camera.main.transform.position.y < camY, "the camera slides down to it");
		Run("press Skill1");
		Assert.Equal("Wing Block", Get<UILabel>("SkillName").text);
		Assert.Equal("50", Get<UILabel>("SkillCost").text);
		Run("press BuySkill");
		// 120 souls minus Wing Block's cost of 50 leaves 70.
		Assert.Equal(70, Skills.SoulsAcquired);
		Assert.True(Skills.wingBlock.knows);
		Assert.Equal("skill1_known", Get<UISprite>("Skill1/Icon").spriteName);
		Assert.Equal("skill2", Get<UISprite>("Skill2/Icon").spriteName); // 70 souls still buy it
		Assert.Equal("skill4_locked", Get<UISprite>("Skill4/Icon").spriteName);
		Assert.NotNull(Find("UpgradedNotice"));
		NoScriptErrors();
		Load(GameScene.Game);
		Assert.True(Skills.wingBlock.knows, "the purchase is saved");
		Assert.Equal(70, Skills.SoulsAcquired);
	}

	[Fact]
	public void ThirdSkillRaisesTheLevelAndReportsIt()
	{
		Skills.SoulsAcquired = 200;
		// Each pass first checks that the level-two achievement is still unreported, so it must
		// appear only after the third buy.
		foreach (string skill in new[] { "Skill1", "Skill2", "Skill3" })
		{
			Assert.False(Social.Progress.ContainsKey(ACHID.ACH_LEVEL_TWO));
			Run("press " + skill);
			Run("press BuySkill");
		}
		// 200 souls ending at 50 means the first three skills cost 150 together.
		Assert.Equal(50, Skills.SoulsAcquired);
		Assert.Equal(3, Skills.KnownCount());
		Assert.Equal(2, Skills.levelAt);
		Assert.Equal(100, Social.Progress[ACHID.ACH_LEVEL_TWO]);
		Run("press Skill4"); // Flying Swoop Attack costs 150
		// Run returns its result as text. A buy the player cannot afford, or has already made, is
		// refused rather than charged.
		Assert.Contains("does not take presses", Run("press BuySkill"));
		Run("press Skill1"); // known already
		Assert.Contains("does not take presses", Run("press BuySkill"));
		Assert.Equal(50, Skills.SoulsAcquired);
	}

	[Fact]
	public void QuickBuyInThePurchasesDialogBuysWingBlockOnce()
	{
		Skills.SoulsAcquired = 60;
		Frames(2);
		Run("press PurchasesButton");
		Run("press BuyWingBlock");
		// The second press checks that the dialog charges only once: 60 souls minus 50 leaves 10.
		Run("press BuyWingBlock");
		Assert.True(Skills.wingBlock.knows);
		Assert.Equal(10, Skills.SoulsAcquired);
		NoScriptErrors();
	}
}

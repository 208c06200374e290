/*
 * Checks that store purchases only take effect once the billing library holds a matching receipt.
 * An unpaid unlock-all or coin pack changes nothing, while a recorded unlock-all grants every
 * skill.
 */
using Unibill;
using UnityEngine;
using Xunit;

public class PurchaseTests : GameTest
{
	[Fact]
	public void UnpaidUnlockAllGrantsNothingButARestoredOneUnlocksEverySkill()
	{
		Run("press UnlockAllButton");
		Assert.Equal(0, Skills.KnownCount());
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Find("UpgradedNotice"));

		// Once a receipt for unlock_all is recorded, the same press grants every skill and shows
		// the notice without pausing time.
		Unibiller.RecordPurchaseForTest("unlock_all");
		Run("press UnlockAllButton");
		Assert.True(Skills.knowsAll());
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(Find("UpgradedNotice"));
		Assert.Equal("skill1_known", Find("Skill1").GetComponent<UIImageButton>().normalSprite);
		NoScriptErrors();
	}

	[Fact]
	public void AnUnpaidCoinPackReportsTheFailureAndAddsNoCoins()
	{
		Info.Coins = 40;
		GRO.merchantPanelMain.SetActive(true);
		Run("press LargeCoinPackButton");
		Assert.Contains(Debug.Lines(), line => line.StartsWith("Purchase of product large_coin_pack") && line.Contains("failed due to"));
		Assert.Equal(40, Info.Coins);
		NoScriptErrors();
	}
}

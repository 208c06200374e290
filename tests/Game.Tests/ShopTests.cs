/*
 * Exercises the pre-run shop's price check. OpenShop sets the coin balance and opens the shop with
 * the merchant panel hidden, then each test picks Soul Double and continues.
 */
using Xunit;

/// <summary>The pre-run power-up shop.</summary>
public class ShopTests : GameTest
{
	static void OpenShop(int coins)
	{
		Info.Coins = coins;
		Run("press StartButton");
		Frames(10);
		Assert.Null(Find("Merchant Panel"));
	}

	[Fact]
	public void PickingAPowerUpAndPayingMoreThanItsCostStartsTheRunWithIt()
	{
		OpenShop(151);
		Run("press SoulDoubleButton");
		Assert.Equal("Double the amount of souls you receive!", Get<UILabel>("Description").text);
		Assert.NotNull(Find("SoulDoubleButtonInfo"));
		Run("press ConsumeContinue");
		Frames(60);
		// 151 coins minus a cost of 150 leaves 1, so the purchase needs strictly more coins than
		// the cost.
		Assert.Equal(1, Info.Coins);
		Assert.True(Skills.soulDoubleUp.Activated);
		Assert.Null(Find("ConsumablePanel"));
		Assert.True(Pc.enabled);
		Assert.NotNull(Find("SoulDoubleIcon"));
		Assert.Null(Find("NoPowerupIcon"));
		NoScriptErrors();
	}

	[Fact]
	public void CoinsEqualToTheCostAreRefusedAndOpenTheMerchantPanel()
	{
		OpenShop(150);
		Run("press SoulDoubleButton");
		Run("press ConsumeContinue");
		Frames(10);
		// With exactly 150 coins the purchase is refused, the balance stays the same and the
		// merchant panel opens instead of the run.
		Assert.Equal(150, Info.Coins);
		Assert.False(Skills.soulDoubleUp.Activated);
		Assert.NotNull(Find("Merchant Panel"));
		Assert.NotNull(Find("ConsumablePanel"));
		Assert.False(Pc.enabled);
	}
}

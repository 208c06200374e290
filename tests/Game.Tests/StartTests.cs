using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void StartPressOpensTheShopAndSkippingItStartsTheRun()
	{
		Run("press StartButton");
		Frames(2);
		Assert.Null(Find("StartButton"));
		Assert.NotNull(Find("ConsumablePanel"));
		Run("press ConsumeContinue");
		Frames(60);
		Assert.Null(Find("ConsumablePanel"));
		Assert.True(Pc.enabled);
		float x = Pc.transform.position.x;
		Frames(30);
		Assert.True(Pc.transform.position.x > x, "the player runs forward");
		NoScriptErrors();
	}
}

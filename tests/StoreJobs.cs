using UnityEngine;
using Xunit;

public class StoreJobs
{
	[Fact]
	public void J27_GarageBuyTakesThePriceAndMarksTheCarOwned()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 2", "call CarManager.OnClickBtnNext", "call CarManager.OnClickBtnNext", "call CarManager.OnClickBtnBuy");
		Assert.True(Play.Active("PopUpBuyCar"));
		p.Run("call CarManager.ClickYesPU");
		Assert.Equal(2000, PlayerPrefEncryption.GetInt("0000000x1"));
		Assert.Equal("yes", PlayerPrefEncryption.GetString("000000x9"));
		Assert.Contains(GameCenterManager.Submitted, s => s.Key == "fenrolor.achievement.car3");
	}

	[Fact]
	public void J33_AchievementsListHas17Rows()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 1", "open Cups", "frames 1");
		Assert.Equal("Coin Collector 1", Play.Text("Cups/Achive/itemAchive_3/nameLabel"));
		Assert.NotNull(Scenes.Find("Cups/Achive/itemAchive_16"));
	}
}

/*
 * Tests of the garage and store screens in scene 3, each started from a Play.Menu() session and
 * moved to scene 3 before the screen is opened. They buy a car and items, switch tabs, choose a
 * game mode, change sound options, list rankings and answer the repair popup. Results are read
 * from PlayerPrefEncryption, plain prefs, GameCenterManager.Submitted, labels and active objects.
 */
using UnityEngine;
using Xunit;

public class StoreJobs
{
	[Fact]
	public void GarageBuyTakesThePriceAndMarksTheCarOwned()
	{
		using Play p = Play.Menu();
		// Two OnClickBtnNext calls select the third car before the buy popup opens.
		p.Run("scene 3", "frames 2", "call CarManager.OnClickBtnNext", "call CarManager.OnClickBtnNext", "call CarManager.OnClickBtnBuy");
		Assert.True(Play.Active("PopUpBuyCar"));
		p.Run("call CarManager.ClickYesPU");
		// After the purchase the balance stored under 0000000x1 is 2000, the car's flag reads yes,
		// and an achievement is recorded as submitted.
		Assert.Equal(2000, PlayerPrefEncryption.GetInt("0000000x1"));
		Assert.Equal("yes", PlayerPrefEncryption.GetString("000000x9"));
		Assert.Contains(GameCenterManager.Submitted, s => s.Key == "fenrolor.achievement.car3");
	}

	[Fact]
	public void AchievementsListHas17Rows()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 1", "open Cups", "frames 1");
		Assert.Equal("Coin Collector 1", Play.Text("Cups/Achive/itemAchive_3/nameLabel"));
		// The row named itemAchive_16 must exist, which with rows starting at 0 makes 17.
		Assert.NotNull(Scenes.Find("Cups/Achive/itemAchive_16"));
	}

	[Fact]
	public void StoreTabsCoinLabelAndShop()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 1", "call StoreManager.ClickBtnItem");
		Assert.True(Play.Active("StorePreFab/AnchorCenter/Item"));
		Assert.False(Play.Active("StorePreFab/AnchorCenter/Car"));
		// The label reads the coin value that was set before the next frame.
		PlayerPrefEncryption.SetInt("0000000x1", 1234);
		p.Run("frames 1", "call StoreManager.OnClickBtnBuyCoins");
		Assert.Equal("1234", Play.Text("StorePreFab/CoinNumber"));
		Assert.True(Play.Active("Shop"));
		// Back from the shop returns to the 3D car view; back from the store returns to the title
		// and hides the store.
		p.Run("call StoreManager.ClickBtnCar", "call StoreManager.OnClickBtnBuyCoins", "call ShopManager.OnClickBtnBack");
		Assert.True(Play.Active("Camera3D"));
		p.Run("call StoreManager.OnClickBtnBack");
		Assert.True(Play.Active("Title"));
		Assert.False(Play.Active("StorePreFab"));
	}

	[Fact]
	public void ItemsCost500AndTooFewCoinsAskToBuyMore()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 1", "call StoreManager.ClickBtnItem", "call ItemManager.OnClickBtnLamp");
		// The lamp costs 500, as shown in the popup text.
		Assert.Equal("do you want to buy\nLamp item\n(price:500 coins)?", Play.Text("PopUpBuyItem/LbTextDecriotion"));
		p.Run("call ItemManager.ClickBtnYesPU");
		// Saying yes takes 500 and shows one lamp owned.
		Assert.Equal(4500, PlayerPrefEncryption.GetInt("0000000x1"));
		Assert.Equal("1", Play.Text("StorePreFab/AnchorCenter/Item/NumberLampItem"));
		PlayerPrefEncryption.SetInt("0000000x1", 100);
		// With only 100 coins the gas item opens the coin popup instead of the buy popup.
		p.Run("call ItemManager.OnClickBtnBuyGas");
		Assert.True(Play.Active("PopUpManager"));
		Assert.False(Play.Active("PopUpBuyItem"));
	}

	[Fact]
	public void GameModeSavesTheModeAndLoadsTheMenu()
	{
		using Play p = Play.Menu();
		p.Run("scene 3", "frames 1", "open GameMode", "call GameModeManager.OnClickModeClassic", "frames 1");
		// The classic choice is stored in plain prefs before scene 1 loads.
		Assert.Equal("classic", PlayerPrefs.GetString("000000x13"));
		Assert.Equal(1, Engine.CurrentScene);
	}

	[Fact]
	public void OptionsTurnSoundOffAndDefaultsBackOn()
	{
		using Play p = Play.Menu();
		// Toggling sound stores OFF under its encrypted key and stops the background sound; a
		// second toggle stores ON.
		p.Run("scene 3", "frames 1", "open Option", "call OptionManager.OnClickBtnSound");
		Assert.Equal("OFF", PlayerPrefEncryption.GetString("0000000x5"));
		Assert.False(Play.Active("BackgroundSound1"));
		p.Run("call OptionManager.OnClickBtnSound");
		Assert.Equal("ON", PlayerPrefEncryption.GetString("0000000x5"));
		// Music is turned off, then Default sets it back to ON.
		p.Run("call OptionManager.OnClickBtnMusic", "call OptionManager.OnClickBtnDefault");
		Assert.Equal("ON", PlayerPrefEncryption.GetString("0000000x6"));
		p.Run("call OptionManager.OnClickBtnBack");
		Assert.False(Play.Active("Option"));
	}

	[Fact]
	public void RankingRowsComeFromTheSavedTable()
	{
		using Play p = Play.Menu();
		PlayerPrefs.SetString(Define.HIGH_SCORE, "{\"1\":[\"1st\",900],\"2\":[\"2nd\",40]}");
		// One row is built per saved entry, so a two-entry table has no rank_3 row.
		p.Run("scene 3", "frames 1", "open Ranking", "frames 1");
		Assert.Equal("2nd", Play.Text("Ranking/AnchorRank/rank_2/rankLable"));
		Assert.Equal("40", Play.Text("Ranking/AnchorRank/rank_2/ScoreLable"));
		Assert.Null(Scenes.Find("Ranking/AnchorRank/rank_3"));
	}

	[Fact]
	public void RepairPopupYesOpensTheShopNoCloses()
	{
		using Play p = Play.Menu();
		// Yes closes the repair popup and opens the shop; No only closes it.
		p.Run("scene 3", "frames 1", "open PopUpRepair", "call PopUpConFirmRepair.OnClickBtnYes");
		Assert.True(Play.Active("Shop"));
		Assert.False(Play.Active("PopUpRepair"));
		p.Run("open PopUpRepair", "call PopUpConFirmRepair.OnClickBtnNo");
		Assert.False(Play.Active("PopUpRepair"));
	}
}

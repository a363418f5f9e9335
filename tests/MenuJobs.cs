/*
 * xUnit tests that drive the game's menu through text commands and check the saved values, labels
 * and object states that result. Each test builds a Play in a using statement, so it is disposed
 * when the test ends. The test then passes commands such as call, frames, wait, open, close, key
 * and scene to Run. It reads results back through Play.Text, Play.Get, Play.Active, Play.Gold and
 * PlayerPrefs. The expected numbers are the game's own prices, rewards and defaults, so a change
 * to any of them means changing these assertions too.
 */
using UnityEngine;
using Xunit;

public class MenuJobs
{
	[Fact]
	public void LoadingLoadsMapsAndCarsThenOpensTheMenu()
	{
		using Play p = new Play(0);
		p.Run("wait 1");
		Assert.StartsWith("Loading car", Play.Text("Loading/loadingStatus"));
		// After these 3 more seconds, loading must have finished and opened scene 1 with all 16
		// cars read.
		p.Run("wait 3");
		Assert.Equal(1, Engine.CurrentScene);
		Assert.Equal(16, LoadMapHelper.cars.Length);
	}

	[Fact]
	public void FirstRunSetsDefaultsAndShowsMissionOne()
	{
		using Play p = new Play(1);
		p.Run("frames 2");
		// With no saved values yet, opening the menu itself writes these defaults.
		Assert.Equal(1, PlayerPrefs.GetInt("0000000x33"));
		Assert.Equal(1, PlayerPrefs.GetInt("MAXMISSION"));
		Assert.Equal("MISSION 1:", Play.Text("Menu/MissionLabelNum"));
		Assert.Equal("Drive 30 seconds without accident", Play.Text("Menu/MissionDescriptionLabel"));
		Assert.Equal("LEVEL 1", Play.Text("Menu/levelLabel"));
		Assert.Equal("1500", Play.Text("Top/numberGold"));
		Assert.Equal("500", Play.Text("Menu/priceLabel"));
	}

	[Fact]
	public void NextCarShowsThatCarAndItsPriceAndTheSlidersFollow()
	{
		using Play p = Play.Menu();
		// 120 frames at 1/60 s each give the sliders 2 s to reach their new values before they are
		// checked.
		p.Run("call GUI_Menu.NextCarBtn", "frames 120");
		Assert.Equal(1, Play.Get<GUI_Menu>("Menu").NumberCarChoose);
		Assert.Equal("1500", Play.Text("Menu/priceLabel"));
		Assert.Equal(0.5f, Play.Get<UISlider>("Menu/SpeedSliderMax").value, 2);
		Assert.Equal(0.2f, Play.Get<UISlider>("Menu/SpeedSliderView").value, 2);
		// The same NextCarBtn call gives a price of 400 once the colour tab is open and 3 has been
		// chosen, so the price label depends on which tab is open.
		p.Run("call GUI_Menu.ColorCarTabBtn", "call GUI_Menu.ChooseCarBtn 3", "call GUI_Menu.NextCarBtn");
		Assert.Equal("400", Play.Text("Menu/priceLabel"));
	}

	[Fact]
	public void UpgradeSpeedTakes300GoldShowsOldAndNewAndStopsAtTheCap()
	{
		using Play p = Play.Menu(1300);
		p.Run("call GUI_Menu.UpdateSpeed", "frames 1");
		// 1300 − 300 = 1000 left after one speed upgrade.
		Assert.Equal(1000, Play.Gold);
		PopupUpgrade popup = Play.Get<PopupUpgrade>("PopupUpgrade");
		Assert.Equal(2, popup.oldSpeed);
		Assert.Equal(3, popup.newSpeed);
		Assert.Equal("3", Play.Text("PopupUpgrade/newSpeedLabel"));
		// The shown speed 3 is saved as 0.3, a tenth of it.
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("0speed"), 3);
		p.Run("call GUI_Menu.UpdateSpeed", "call GUI_Menu.UpdateSpeed");
		// Two more upgrades take the speed from 3 to 5, and at that cap the button's collider is
		// turned off.
		Assert.False(Play.Get<BoxCollider>("Menu/UpdateSpeedSprite").enabled);
		p.Run("call GUI_Menu.UpdateSpeed");
		// A fourth call made at the cap must leave the speed at 5.
		Assert.Equal(5f, CarListData.CAR_LIST.carList[0].inCreaseSpeed);
	}

	[Fact]
	public void UpgradeWithoutGoldOpensNotEnoughGold()
	{
		using Play p = Play.Menu(100);
		p.Run("call GUI_Menu.UpdatePower");
		Assert.True(Play.Active("Menu/notEnoughtGold"));
		// Gold stays at 100 because nothing was paid.
		Assert.Equal(100, Play.Gold);
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndOwnsIt()
	{
		using Play p = Play.Menu(2000);
		p.Run("call GUI_Menu.NextCarBtn", "call Shops.buyOnclick", "call Shops.confirmOk");
		// 2000 − 1500, which is car 1's price, leaves 500.
		Assert.Equal(500, Play.Gold);
		// Owned cars are saved as ids, each followed by a comma.
		Assert.Equal("0,1,", PlayerPrefs.GetString("CARHAVE"));
		Assert.Equal("GET NEW CAR !", Play.Text("Menu/successTitle"));
		Assert.Equal(1, PlayerPrefs.GetInt("LASTCAR"));
	}

	[Fact]
	public void BuyingWithTooLittleGoldOpensTheNotEnoughPopup()
	{
		using Play p = Play.Menu(100);
		p.Run("call GUI_Menu.NextCarBtn", "call Shops.confirmOk");
		Assert.True(Play.Active("Menu/notEnoughtPopup"));
		Assert.Equal("0,", PlayerPrefs.GetString("CARHAVE"));
	}

	[Fact]
	public void PointPacksTradeGoldAndStorePacksStayUnpaid()
	{
		using Play p = Play.Menu(1000);
		p.Run("call Shops.buyPoint_one", "call Shops.buyItemIAP_one", "call Shops.buyItemIAP_six");
		// Only the point pack cost gold (1000 → 500); the two store packs took nothing and gave
		// nothing.
		Assert.Equal(500, Play.Gold);
		Assert.Equal(1000, PlayerPrefs.GetInt("000000x79"));
		Assert.Equal("Failed", PlayerPrefEncryption.GetString("0000000x31"));
		// Purchase and SMS callbacks sent straight through GameHost still pay nothing, so gold and
		// the saved result stay unchanged.
		GameHost.Run("call Purchaser.ProcessPurchase 2 true");
		GameHost.Run("call AndroidSMSListener.onNotifySendSMS true");
		Assert.Equal(500, Play.Gold);
		Assert.Equal("Failed", PlayerPrefEncryption.GetString("0000000x31"));
		// A pack dearer than the gold held gives no points.
		p.Run("call Shops.buyPoint_two");
		// With 500 gold left, the dearer pack fails and the points stay at 1000.
		Assert.Equal(1000, PlayerPrefs.GetInt("000000x79"));
		Assert.True(Play.Active("Menu/notEnoughtPopup"));
	}

	[Fact]
	public void FreeModeThenPlayLoadsTheRace()
	{
		using Play p = Play.Menu();
		p.Run("call GUI_Menu.BikeBtn", "call GUI_Menu.NextToModeBtn", "call GUI_Menu.FreeModeChooseBtn", "frames 1");
		Assert.Equal("classic", PlayerPrefs.GetString("000000x13"));
		Assert.Equal("----", Play.Text("Menu/HightScoreLabelMode"));
		PlayerPrefs.SetString(Define.HIGH_SCORE, "{\"1\":[\"1st\",900],\"2\":[\"2nd\",40]}");
		p.Run("call GUI_Menu.FreeModeChooseBtn");
		// Of the two entries, the label shows 900, the score in the entry keyed "1", not the 40 in
		// the entry keyed "2".
		Assert.Equal("900", Play.Text("Menu/HightScoreLabelMode"));
		p.Run("call GUI_Menu.NextToMap4", "wait 0.5");
		Assert.Equal(2, Engine.CurrentScene);
	}

	[Fact]
	public void ALockedMissionFadesPlay()
	{
		using Play p = Play.Menu();
		p.Run("call GUI_Menu.ChoosePointLevel Menu/5");
		// Mission 5 is saved as chosen even though it lies beyond MAXMISSION, which is 1 by
		// default, so Play turns off.
		Assert.Equal(5, PlayerPrefs.GetInt("CHOSEMISSION"));
		Assert.False(Play.Get<BoxCollider>("Menu/PlayBTNCollider").enabled);
		p.Run("call GUI_Menu.ChoosePointLevel Menu/1");
		Assert.True(Play.Get<BoxCollider>("Menu/PlayBTNCollider").enabled);
	}

	[Fact]
	public void ClosingAWindowPlaysTheTweenBackThenHides()
	{
		using Play p = Play.Menu();
		p.Run("call GUI_Menu.ShowSettingWindow", "call GUI_Menu.CloseSettingWindow", "frames 2");
		// Two frames after closing, the window is still shown while its tween plays back; after
		// 1.1 s more it is hidden.
		Assert.True(Play.Active("SettingWindow"));
		p.Run("wait 1.1");
		Assert.False(Play.Active("SettingWindow"));
	}

	[Fact]
	public void SpecialOfferAdGives500GoldOnce()
	{
		using Play p = Play.Menu(0);
		p.Run("open SpecialOffer", "call SpecialOffer.sure", "frames 3");
		Assert.Equal(500, Play.Gold);
		Assert.False(Play.Active("SpecialOffer"));
		// This key set to 1 is what keeps the 500 from being given a second time.
		Assert.Equal(1, PlayerPrefs.GetInt("000000x77"));
	}

	[Fact]
	public void ADoneMissionPaysThenSlidesOutOrOnToItsNextStage()
	{
		using Play p = new Play(1, _ => { PlayerPrefs.SetInt("0000000x33", 1); PlayerPrefs.SetInt("FINISHTUT", 1); PlayerPrefs.SetString("CARHAVE", "0,"); });
		// The 1500 set here equals car 1's price, so buying that car leaves no gold and the later
		// rewards can be counted exactly.
		PlayerPrefs.SetInt("0000000x34", 1500);
		p.Run("frames 1", "call GUI_Menu.NextCarBtn", "call Shops.buyOnclick", "call Shops.confirmOk", "frames 1");
		Assert.True(Play.Active("Missions/allNotifier"));
		p.Run("call MissionsManager.openDailyMission");
		Assert.True(Play.Active("Missions/dailyMission/container/a/getRewardBtn"));
		Assert.False(Play.Active("Missions/dailyMission/container/a/notDone"));
		p.Run("call Missions/dailyMission/container/a/MissionUI.getRewardOnClick");
		Assert.Equal("50", Play.Text("SuccessPop/gold"));
		// First stage reward: 50 gold and 100 points.
		Assert.Equal(50, Play.Gold);
		Assert.Equal(100, PlayerPrefs.GetInt("000000x79"));
		p.Run("call SuccesMission.onOK", "frames 30", "call Missions/dailyMission/mainContainer/a/MissionUI.getRewardOnClick", "call SuccesMission.onOK", "frames 30");
		Assert.Null(Scenes.Find("Missions/dailyMission/container/a"));
		Assert.Equal("Have 5 cars", Play.Text("Missions/dailyMission/mainContainer/a/missionTitle"));
		Assert.Equal("2/5", Play.Text("Missions/dailyMission/mainContainer/a/progressLabel"));
		// 50 + 500 from the next stage's reward gives 550.
		Assert.Equal(550, Play.Gold);
		// Back in the menu the owned cars count again; the paint mission counts paints beyond each car's first.
		p.Run("scene 1", "frames 1", "call MissionsManager.openDailyMission", "call Missions/dailyMission/mainContainer/Main1/MissionUI.acceptOnClick");
		Assert.Equal("2/5", Play.Text("Missions/dailyMission/mainContainer/Main0/progressLabel"));
		// 2/5 counts the two owned cars, 0 and 1; no paint has been bought beyond each car's
		// first, so the paint mission reads 0/2.
		Assert.Equal("0/2", Play.Text("Missions/dailyMission/mainContainer/Main1/progressLabel"));
	}

	[Fact]
	public void ToggleLanguageRelabelsFromLang()
	{
		using Play p = Play.Menu();
		p.Run("open SettingWindow", "call SettingWindow.toggleLanguage", "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("0000000x33"));
		Assert.Equal("CÀI ĐẶT", Play.Text("Lang/setting/title"));
		// Effects off stays checked when the window opens again.
		p.Run("call SettingWindow.toggleEFSound", "close SettingWindow", "open SettingWindow");
		// The effects setting is saved as "OFF", and reopening the window reads it back to show
		// the box checked.
		Assert.Equal("OFF", PlayerPrefEncryption.GetString("0000000x5"));
		Assert.True(Play.Active("SettingWindow/checkBoxEf"));
	}

	[Fact]
	public void KeyRDeletesAllSavedValues()
	{
		using Play p = Play.Menu();
		p.Run("key R");
		// CARHAVE was written when the menu opened, so its absence shows that R deleted every
		// saved value.
		Assert.False(PlayerPrefs.HasKey("CARHAVE"));
	}
}

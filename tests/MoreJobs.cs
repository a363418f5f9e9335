/*
 * Xunit facts that drive the game through the Play harness and check what it leaves behind. Each
 * test opens a session with Play.Menu(gold) or new Play(...) and seeds PlayerPrefs or
 * PlayerPrefEncryption. It then sends Run commands ("call Type.method args", "open", "close",
 * "frames n", "wait s", "scene n", "key", "press"/"release"). Last, it asserts on Play.Gold, label
 * text, active objects and stored prefs. PlayerPrefs, CultureInfo.CurrentCulture and static fields
 * such as GUI_Menu.getedDG are process-wide, so tests set what they rely on instead of assuming a
 * prior value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

public class MoreJobs
{
	[Fact]
	public void PushThenGetRestoresTheSavedGoldAndPaints()
	{
		using SyncServer server = new SyncServer();
		// The proxy is set up before Play.Menu, so the session starts with the server already in
		// use for the sync calls below.
		server.UseAsProxy();
		using Play p = Play.Menu(4321);
		// Paint 2 is saved for car 0 before the push, so the later isHadPaint(0, 2) check can only
		// pass if the get brings that paint back.
		p.Run("call PaintData.savePaint 0 2", "scene 0", "frames 1", "call DataSync.callPushData");
		// Polls up to 100 rounds of a 20 ms sleep plus one engine step, about two seconds, and
		// stops as soon as the status label leaves "Loading ...". A push that never finishes
		// leaves the label unchanged and fails the next assert.
		for (int i = 0; i < 100 && Play.Text("DataSync/loadingStatus") == "Loading ..."; i++) { Thread.Sleep(20); Engine.Step(); }
		Assert.Equal("Success !", Play.Text("DataSync/loadingStatus"));
		// Local values are overwritten after the push, so the gold and paint asserted below have
		// to come from the get, not from what was already stored.
		PlayerPrefs.SetInt("0000000x34", 0);
		PlayerPrefs.SetString("CARPAINT1", "0,");
		p.Run("call DataSync.callGetData");
		for (int i = 0; i < 100 && Play.Text("DataSync/loadingStatus") == "Loading ..."; i++) { Thread.Sleep(20); Engine.Step(); }
		Assert.Equal(4321, Play.Gold);
		// The paint check waits 2.1 seconds after the gold check, giving the restored paint time
		// to apply in the menu.
		p.Run("wait 2.1");
		Assert.True(Play.Get<PaintData>("Menu").isHadPaint(0, 2));
	}

	[Fact]
	public void DailyGiftOfferedOnceADayAndAnAdDoublesIt()
	{
		using Play p = Play.Menu(0);
		// Clears the static flag and overwrites the saved value, so the first checkDailyGift below
		// offers the gift again.
		GUI_Menu.getedDG = false;
		PlayerPrefs.SetString("LASTDATEDG", "111999");
		p.Run("close DailyGift", "call GUI_Menu.checkDailyGift");
		Assert.True(Play.Active("DailyGift"));
		// A second check in the same session must not reopen the dialog.
		p.Run("close DailyGift", "call GUI_Menu.checkDailyGift");
		Assert.False(Play.Active("DailyGift"));
		// The session started with 0 gold, so the 400 asserted next is the whole ad-doubled gift;
		// the three frames let the reward and the close go through.
		p.Run("open DailyGift", "call DailyGift.watchAd", "frames 3");
		Assert.Equal(400, Play.Gold);
		Assert.False(Play.Active("DailyGift"));
	}

	[Fact]
	public void WheelSpinPaysAndStartsTheTenMinuteCoolDown()
	{
		using Play p = Play.Menu(0);
		// The 12-second wait lets the wheel stop before the prize is taken, and 1.1 seconds more
		// lets the label and timer update.
		p.Run("open VQWindow", "frames 1", "call VongQuay.spin", "wait 12", "call VongQuay.getItemOnclick", "wait 1.1");
		Assert.NotEqual("", PlayerPrefs.GetString("nextSpin"));
		Assert.InRange(Play.Gold, 50, 100);
		Assert.Equal(Play.Gold.ToString(), Play.Text("VQWindow/goldGift/Label"));
		// Accepts 10:00 down to 9:50, leaving room for the time that passes while the commands
		// run.
		Assert.Matches("^(10:00|9:5[0-9])$", Play.Text("BtnVQ/timerLabel"));
	}

	[Fact]
	public void TheCoolDownReadsTheSameAfterTheDeviceLanguageChanges()
	{
		// The culture is process-wide, so the previous one is kept and restored in finally even
		// when an assert throws.
		CultureInfo before = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("vi-VN");
			using Play p = Play.Menu(0);
			// The cool-down is started and saved while vi-VN is the culture, then read back under
			// en-US; a wrong timer label shows that the stored time did not survive the switch.
			p.Run("open VQWindow", "frames 1", "call VongQuay.spin", "wait 12", "call VongQuay.getItemOnclick", "close VQWindow");
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			p.Run("open VQWindow", "frames 1");
			Assert.Matches("^(10:00|9:5[0-9])$", Play.Text("VQWindow/timerLabel"));
		}
		finally
		{
			CultureInfo.CurrentCulture = before;
		}
	}

	[Fact]
	public void LevelUpRewardPaysOnce()
	{
		using Play p = Play.Menu(0);
		// Starting from 0 gold, one getReward must add exactly 500 and close the popup.
		p.Run("open LevelUpPopup", "call LevelUpPopup.getReward");
		Assert.Equal(500, Play.Gold);
		Assert.False(Play.Active("LevelUpPopup"));
	}

	[Fact]
	public void PartsSellFor30EachAndEnoughGetTheCar()
	{
		using Play p = Play.Menu(0);
		// 12 parts of car 0 sold at 30 each give 360 gold, and the count drops to 0 of the 40
		// needed.
		PlayerPrefs.SetInt("CARPART0", 12);
		p.Run("open PartCarWindow", "call PartCarManager.onRequestSale 0", "call PartCarManager.onConfirmSale");
		Assert.Equal(360, Play.Gold);
		Assert.Equal("0/40", Play.Text("PartCarWindow/items0/partLabel"));
		PlayerPrefs.SetInt("CARPART1", 55);
		// Car 0 has no parts left after the sale, so asking for it opens the not-enough popup
		// instead of granting it.
		p.Run("call PartCarManager.onRequestGetCar 0");
		Assert.True(Play.Active("PartCarWindow/popupNotEnoughtpart"));
		// Car 1 needs 50 and has 55, so getting it appends "1," to the owned list and leaves 5/50.
		p.Run("call PartCarManager.onRequestGetCar 1", "call PartCarManager.onConfirmGetCar");
		Assert.Equal("0,1,", PlayerPrefs.GetString("CARHAVE"));
		Assert.Equal("5/50", Play.Text("PartCarWindow/items1/partLabel"));
		PlayerPrefs.SetInt("CARPART8", 12);
		// After onNext, car 8 is shown in the items2 slot, so its label is read from that slot.
		p.Run("call PartCarManager.onNext", "call PartCarManager.onRequestSale 8", "call PartCarManager.onConfirmSale");
		Assert.Equal("0/120", Play.Text("PartCarWindow/items2/partLabel"));
	}

	[Fact]
	public void SkippingTheTutorialGivesCarAndPaintZero()
	{
		using Play p = new Play(1);
		// Skipping must give the same end state as finishing the tutorial: car 0 owned, the finish
		// flag set and the blocked colliders enabled again.
		p.Run("call NewTutorial.skip");
		Assert.Equal("0,", PlayerPrefs.GetString("CARHAVE"));
		Assert.Equal(1, PlayerPrefs.GetInt("FINISHTUT"));
		Assert.False(Play.Active("Tutorial"));
		Assert.False(NewTutorial.ins.tuting);
		Assert.True(Play.Get<BoxCollider>("BotBar/buttons0").enabled);
		Assert.True(Play.Get<BoxCollider>("Menu/UpdateSpeedSprite").enabled);
	}

	[Fact]
	public void TheWalkthroughEndsWithTheBarBackAndTheOffer()
	{
		using Play p = new Play(1, _ => PlayerPrefs.SetInt("0000000x33", 1));
		Assert.False(Play.Get<BoxCollider>("BotBar/buttons0").enabled);
		Assert.False(Play.Active("SpecialOffer"));
		// The calls follow the walkthrough's steps in order, each onOk moving it on; a call out of
		// order makes the final text assert fail. The closing 30 frames let the last message
		// appear.
		p.Run("call NewTutorial.onOk", "call Shops.buyOnclick", "call Shops.confirmOk", "call Shops.okItem", "call GUI_Menu.UpdateSpeed",
			"call NewTutorial.onOk", "call MissionsManager.openDailyMission", "call NewTutorial.onOk", "call MissionsManager.closeDailyMission",
			"wait 1.1", "call NewTutorial.onOk", "call GUI_Menu.ColorCarTabBtn", "call NewTutorial.onOk", "call PaintData.onChangePaint 1",
			"call Shops.buyOnclick", "call Shops.confirmOk", "call Shops.okItem", "call MissionsManager.openDailyMission", "call NewTutorial.onOk",
			"call Missions/dailyMission/container/a/MissionUI.getRewardOnClick", "call SuccesMission.onOK", "frames 30");
		Assert.Equal("NOW, YOU ARE READY FOR RACE !", Play.Text("Tutorial/description"));
		p.Run("call NewTutorial.onOk", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("FINISHTUT"));
		Assert.False(NewTutorial.ins.tuting);
		Assert.True(Play.Get<BoxCollider>("BotBar/buttons0").enabled);
		Assert.True(Play.Active("SpecialOffer"));
		// Paint 1, bought in the middle of the walkthrough, is appended to car 0's paints.
		Assert.Equal("0,1,", PlayerPrefs.GetString("CARPAINT1"));
	}

	[Fact]
	public void SmsPaymentAnswersUnpaid()
	{
		using Play p = Play.Menu();
		p.Run("scene 2", "frames 1", "open SMSConfirm", "call SMSConfirm.YesBtnClick");
		Assert.Equal("Failed", PlayerPrefEncryption.GetString("0000000x31"));
		Assert.False(Play.Active("SMSConfirm"));
	}

	[Fact]
	public void SoundsPlaySilentWhenEffectsAreOff()
	{
		using Play p = Play.Menu();
		// The same AudioSource is checked after each call, so it is fetched once before the
		// effects setting changes.
		AudioSource sounds = Play.Get<AudioSource>("Sounds");
		PlayerPrefEncryption.SetString("0000000x5", "OFF");
		// With effects OFF the sound still plays, at volume 0, rather than being skipped.
		p.Run("call SoundBuySuccess.SoundSuccess");
		Assert.True(sounds.isPlaying);
		Assert.Equal(0f, sounds.volume);
		PlayerPrefEncryption.SetString("0000000x5", "ON");
		p.Run("call SoundCarSpeedUp.SoundSpeedUp");
		Assert.Equal("sound_speedup", sounds.clip.name);
		Assert.Equal(1f, sounds.volume);
		// Turning the speed-up sound off stops the source outright, not just its volume.
		p.Run("call SoundCarSpeedUp.SoundOffSpeedUp");
		Assert.False(sounds.isPlaying);
	}

	[Fact]
	public void SmallComponentsDoTheirPart()
	{
		using Play p = Play.Menu();
		SoundManager kept = SoundManager.Instance;
		TakePicture pictures = Play.Get<TakePicture>("Misc");
		// Keys F and K switch the shown picture car from the first to the second and log success.
		p.Run("key F", "key K", "frames 2");
		Assert.False(pictures.listCar[0].activeSelf);
		Assert.True(pictures.listCar[1].activeSelf);
		Assert.Contains("[log] success", p.Output);
		// Of several cars sharing a paint, the first one enabled picks a colour, however often they came and went.
		GameObject misc = Scenes.Find("Misc");
		// The original and two clones share one material and start disabled; enabling only the
		// original must still give the paint a non-black colour.
		GameObject[] copies = { misc, UnityEngine.Object.Instantiate(misc), UnityEngine.Object.Instantiate(misc) };
		foreach (GameObject g in copies) g.SetActive(false);
		Material paint = misc.GetComponent<newColorRandom>().CarMaterial;
		paint.SetColor("_Color", Color.black);
		misc.SetActive(true);
		// The colour is read from Material's non-public colors dictionary by reflection, not
		// through a public getter.
		Assert.NotEqual(Color.black, ((System.Collections.Generic.Dictionary<string, Color>)typeof(Material).GetField("colors", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(paint))["_Color"]);
		p.Run("scene 3", "frames 1");
		// Loading scene 3 must keep the same SoundManager instance.
		Assert.Same(kept, SoundManager.Instance);
		Assert.Equal(4, Engine.AllObjects().Count(g => g.name == "prefab" && g.transform.parent == null));
		p.Run("wait 5.1");
		// After 5.1 seconds the Misc object is gone from the scene.
		Assert.Null(Scenes.Find("Misc"));
	}

	[Fact]
	public void PublicCallsAnswerFromTheirData()
	{
		using Play p = new Play(1);
		Assert.Equal("Magnetic", new DataCupManager().GetCupData(11).name);
		Assert.Null(new DataCupManager().GetCupData(99));
		// No user is set up yet, while an empty friends list counts as inited.
		Assert.False(FBData.ins.userInited());
		Assert.True(FBData.ins.friends_installedInited());
		User friend = new User { id = "7" };
		FBData.Friends_installed.Add(friend);
		Assert.Same(friend, FBData.ins.getUserById("7"));
		Assert.Null(FBData.ins.getUserById("8"));
		// A User with no id in the list makes friends_installedInited false again.
		FBData.Friends_installed.Add(new User());
		Assert.False(FBData.ins.friends_installedInited());
		LevelData first = new LevelDataDefine().DEFAULTLEVELDATA()[0];
		// The description shows progress as (done/needed); here 0 of 3.
		Assert.Equal("Near miss 3 cars (0/3)", first.ACH1.getDes(1));
		Assert.False(first.isDone());
		// isDone needs all three goals met; setting only some of them leaves the level undone.
		first.ACH1.DONE = 7;
		first.ACH2.DONE = 1;
		first.ACH3.DONE = 500;
		Assert.True(first.isDone());
		// 50 near misses are not enough for level 15's second goal.
		LevelAchivement nearMisses = new LevelDataDefine().DEFAULTLEVELDATA()[15].ACH2;
		nearMisses.DONE = 50;
		Assert.False(nearMisses.isDone());
	}
}

public class Rules
{
	[Fact]
	public void EncryptedValuesStayApartFromPlainOnes()
	{
		using Play p = new Play(1);
		// The same key is written once plainly and once through PlayerPrefEncryption; each read
		// must return its own value.
		PlayerPrefs.SetString("0000000x5", "plain");
		PlayerPrefEncryption.SetString("0000000x5", "OFF");
		Assert.Equal("plain", PlayerPrefs.GetString("0000000x5"));
		Assert.Equal("OFF", PlayerPrefEncryption.GetString("0000000x5"));
		PlayerPrefEncryption.SetString("000000x18", "7");
		Assert.Equal(7, PlayerPrefEncryption.GetInt("000000x18"));
		// The raw prefs must contain neither the key name passed to PlayerPrefEncryption nor the
		// plain "OFF", so encrypted entries do not show up as written.
		Assert.DoesNotContain(PlayerPrefs.All(), kv => kv.Key.Contains("000000x18") || kv.Value.Contains("OFF"));
	}

	[Fact]
	public void StorePackPaidByATestCreditsGold()
	{
		using Play p = Play.Menu(0);
		// The next store purchase is made to succeed, so buyItemIAP_two runs its paid path and
		// credits 12000 to the 0 gold start.
		Store.AppStore.PayNextPurchaseForTest();
		p.Run("call Shops.buyItemIAP_two");
		Assert.Equal(12000, Play.Gold);
	}


	[Fact]
	public void MissionStagesCapProgressAndEndAfterTheLastReward()
	{
		// Two stages: 10 needed for 30, then 15 for 40. Trace: 8 + 5 = 13 caps at 10 and marks
		// done; a further 5 stays at 10. Rewarded is not over while a stage remains; next moves to
		// the 40 bonus, undone. While not Accepted, 20 more adds nothing; once accepted, 20
		// finishes stage two and the reward ends the mission.
		Mission m = new Mission { MustDone = new[] { 10, 15 }, Bonus = new[] { 30, 40 } };
		m.addADone(8, false);
		m.addADone(5, false);
		Assert.True(m.IsDone);
		Assert.Equal(10, m.CurDone);
		m.addADone(5, false);
		Assert.Equal(10, m.CurDone);
		m.GetRewarded = true;
		Assert.False(m.isOver());
		m.next();
		Assert.Equal(40, m.getCurBonus());
		Assert.False(m.IsDone);
		m.Accepted = false;
		m.addADone(20, false);
		Assert.False(m.IsDone);
		m.Accepted = true;
		m.addADone(20, false);
		m.GetRewarded = true;
		Assert.True(m.isOver());
	}

	[Fact]
	public void DailyMissionsAreRebuiltOnANewDayOnly()
	{
		using Play p = Play.Menu();
		// One PASSCAR event counts in daily mission 11 and main mission 6.
		MissionsManager.ins.addADone("PASSCAR", 3);
		// Reloading on the same day keeps the daily progress at 3.
		p.Run("scene 1", "frames 1");
		Assert.Equal(3, MissionsManager.ins.DAILYMISSION[11].CurDone);
		// Changing the stored date rebuilds the daily list at 0, while the main mission keeps its
		// 3.
		PlayerPrefs.SetString("DAILYMISSIONDATE", "111999");
		p.Run("scene 1", "frames 1");
		Assert.Equal(0, MissionsManager.ins.DAILYMISSION[11].CurDone);
		Assert.Equal(3, MissionsManager.ins.MAINMISSION[6].CurDone);
	}

	[Fact]
	public void TheWheelRefusesToSpinDuringItsCoolDown()
	{
		using Play p = Play.Menu(0);
		// The time is written with the invariant culture, five minutes ahead, so the wheel is
		// still cooling down when spin is called.
		PlayerPrefs.SetString("nextSpin", DateTime.Now.AddMinutes(5).ToString(CultureInfo.InvariantCulture));
		p.Run("open VQWindow", "call VongQuay.spin", "wait 12", "frames 1");
		Assert.Equal(0, Play.Gold);
		Assert.True(Play.Active("VQWindow/fade"));
		// The refused spin pays nothing, shows the fade, and the timer reads 5:00 down to 4:50.
		Assert.Matches("^(5:00|4:5[0-9])$", Play.Text("VQWindow/timerLabel"));
	}
}

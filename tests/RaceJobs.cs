/*
 * Race-scene tests built on three helpers. Race starts a menu session with 0 gold, stores the mode
 * and mission, lets the caller seed more prefs, then loads scene 2 and presses play. Drive feeds
 * the horizontal axis one engine step at a time toward an x chosen by a lane function until a stop
 * condition holds. Ahead lists active objects by name prefix near and in front of the player, and
 * ClearLane uses it to look up to three seconds ahead and pick the lane free the longest. The
 * tests then check speed, traffic, road, nitro, goals, game over, high scores and pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RaceJobs
{
	/// <summary>
	/// The before callback runs after the mode and mission are stored but before scene 2 loads, so
	/// prefs it writes are in place when the race reads them. The 1.1-second wait passes the
	/// WAITING state that PlayButtonWaitsThenPlays shows, so callers start in PLAY.
	/// </summary>
	static Play Race(string mode = "classic", int mission = 1, Action before = null)
	{
		Play p = Play.Menu(0);
		PlayerPrefs.SetString("000000x13", mode);
		PlayerPrefs.SetInt("CHOSEMISSION", mission);
		before?.Invoke();
		return p.Run("scene 2", "frames 1", "call MissionDialogManager.OnPlayBtn", "wait 1.1");
	}

	/// <summary>Steers as a player would, a frame at a time, toward the x that lane picks, until done.</summary>
	static void Drive(Func<float> lane, Func<bool> done, float seconds)
	{
		CarControl car = CarControl.PlayerCarControl;
		// Runs at most seconds * 60 steps and stops early once done returns true; the condition is
		// checked before each step.
		for (int f = 0; f < seconds * 60 && !done(); f++)
		{
			float dx = lane() - car.transform.position.x;
			// A 0.15 dead zone keeps the car from twitching around the target: dx = 0.1 gives 0,
			// dx = -2 gives -1.
			Input.SetAxis("Horizontal", Math.Abs(dx) < 0.15f ? 0 : Math.Sign(dx));
			Engine.Step();
		}
	}

	static GameObject[] Ahead(string name)
	{
		float z = CarControl.PlayerCarControl.transform.position.z;
		// Objects up to 5 units behind the player still count, so a car alongside is kept; the
		// nearest comes first.
		return Engine.AllObjects().Where(g => g.activeInHierarchy && g.name.StartsWith(name) && g.transform.position.z > z - 5)
			.OrderBy(g => g.transform.position.z).ToArray();
	}

	/// <summary>
	/// The lane a careful driver keeps: the one whose way there stays clear the longest, seeing
	/// ahead that each car within 25 units may stand anywhere between its lane and the next.
	/// </summary>
	static Func<float> ClearLane()
	{
		// The four lane centres are 2.5 apart.
		float[] lanes = { -3.75f, -1.25f, 1.25f, 3.75f };
		float target = 0;
		// Moves from by at most step and lands on to once within reach: Toward(0, 1.25, 0.35) is
		// 0.35, Toward(1.1, 1.25, 0.35) is 1.25.
		float Toward(float from, float to, float step) => Math.Abs(to - from) <= step ? to : from + Math.Sign(to - from) * step;
		return () =>
		{
			CarControl p = CarControl.PlayerCarControl;
			CarEnemyControl[] cars = Ahead("TrafficCar").Select(g => g.GetComponent<CarEnemyControl>()).ToArray();
			float Clear(float lane)
			{
				// Simulates in 0.05-second steps: the player slides sideways at 7 units a second
				// and moves forward at speed / 2, each car at its speed / 3.
				float x = p.transform.position.x, z = p.transform.position.z, dt = 0.05f;
				float[] ez = cars.Select(e => e.transform.position.z).ToArray();
				for (float t = 0; t < 3; t += dt)
				{
					x = Toward(x, lane, 7 * dt);
					z += p.speed / 2 * dt;
					for (int i = 0; i < cars.Length; i++)
					{
						ez[i] += cars[i].speed / 3 * dt;
						// Within 25 units ahead a car is taken to span from its x to the x of lane
						// carPosX[CheckLand]; further away only its x counts.
						float from = cars[i].transform.position.x, to = ez[i] - z <= 25 ? cars[i].carPosX[cars[i].CheckLand] : from;
						// A hit is the player within 1.8 of that span sideways and within 3.3
						// along z; the first hit time is returned, and 3 means no hit.
						if (x > Math.Min(from, to) - 1.8f && x < Math.Max(from, to) + 1.8f && Math.Abs(ez[i] - z) < 3.3f) return t;
					}
				}
				return 3;
			}
			float[] clear = lanes.Select(Clear).ToArray();
			// The target only moves when another lane is clear more than 0.1 s longer, which stops
			// flipping between near-equal lanes; ties go to the first lane in the array. The
			// target starts at 0, between the two middle lanes.
			if (clear.Max() > Clear(target) + 0.1f) target = lanes[Array.IndexOf(clear, clear.Max())];
			return target;
		};
	}

	[Fact]
	public void PlayButtonWaitsThenPlays()
	{
		using Play p = Play.Menu(0);
		PlayerPrefs.SetString("000000x13", "classic");
		p.Run("scene 2", "frames 1");
		GameManager gm = Play.Get<GameManager>("GameManager");
		Assert.Equal("start", Play.Text("MissionDialog/LBstart"));
		p.Run("call MissionDialogManager.OnPlayBtn", "frames 1");
		// Right after the button the game waits; 1.1 seconds later it plays.
		Assert.Equal(GameState.WAITING, gm.gameState);
		p.Run("wait 1.1");
		Assert.Equal(GameState.PLAY, gm.gameState);
		Assert.StartsWith("TO GET LEVEL 1", Play.Text("LevelManager/toGetLvl"));
	}

	[Fact]
	public void TheDialogMenuButtonFadesOutThenLoadsOnce()
	{
		using Play p = Play.Menu(0);
		PlayerPrefs.SetString("000000x13", "classic");
		// The scene is still 2 right after the click and only becomes 0 after the fade.
		p.Run("scene 2", "frames 1", "call MissionDialogManager.ClickBtnMenu");
		Assert.Equal(2, Engine.CurrentScene);
		p.Run("wait 1.1");
		Assert.Equal(0, Engine.CurrentScene);
	}

	[Fact]
	public void DrivingThroughTrafficThatChangesLaneOnARoadThatKeepsComing()
	{
		using Play p = Race();
		CarControl car = Play.Get<CarControl>("Player");
		// Holding press for a second must go over 80, and releasing must lose speed.
		p.Run("press", "wait 1");
		Assert.True(car.speed > 80);
		float fast = car.speed;
		p.Run("release", "wait 1");
		Assert.True(car.speed < fast);
		Assert.True(car.transform.position.z > 30);
		// Traffic between two lanes is changing lane, only within 25 units of the player; a car that jumps forward was passed and placed ahead again.
		bool changedLane = false, turnedFar = false, placedAhead = false;
		Dictionary<CarEnemyControl, float> lastZ = new Dictionary<CarEnemyControl, float>();
		Drive(ClearLane(), () =>
		{
			foreach (CarEnemyControl e in Object.FindObjectsOfType<CarEnemyControl>())
			{
				Vector3 at = e.transform.position;
				// A car more than 0.3 from every lane centre is between lanes, so it is changing
				// lane.
				changedLane |= e.carPosX.All(x => Math.Abs(at.x - x) > 0.3f);
				// Being off every lane centre while more than 25.5 ahead must never happen, since
				// lane changes start within 25 units.
				turnedFar |= at.z - car.transform.position.z > 25.5f && e.carPosX.All(x => Math.Abs(at.x - x) > 0.01f);
				// A jump of more than 50 between two frames means the car was passed and placed
				// ahead again.
				placedAhead |= lastZ.TryGetValue(e, out float z) && at.z - z > 50;
				lastZ[e] = at.z;
			}
			return changedLane && placedAhead;
		}, 20);
		Assert.False(car.isDead);
		Assert.True(changedLane);
		Assert.False(turnedFar);
		Assert.True(placedAhead);
		List<GameObject> road = Play.Get<GenNextRoad>("Road").cacheRoad;
		// The first cached road piece has moved beyond z 0 and the last lies ahead of the car.
		Assert.True(road[0].transform.position.z > 0);
		Assert.True(road[road.Count - 1].transform.position.z > car.transform.position.z);
		// The camera follows 8 units behind the car, within two decimal places.
		Assert.Equal(car.transform.position.z - 8, Camera.main.transform.position.z, 2);
	}

	[Fact]
	public void TheNitroPickUpReadiesTheButtonForEightSecondsThroughTraffic()
	{
		using Play p = Race();
		CarControl car = CarControl.PlayerCarControl;
		// Steers to the x of the nearest nitro ahead, or keeps the current x when there is none,
		// until the slider is full.
		Drive(() => Ahead("Nitro").Select(n => n.transform.position.x).DefaultIfEmpty(car.transform.position.x).First(), () => car.NitroSlider.value >= 1, 30);
		Assert.True(Play.Get<BoxCollider>("UI/NitroBtn").enabled);
		Assert.True(Play.Active("Player/nitroTut"));
		// At 7.9 seconds the boost still holds the car at max speed; 0.2 seconds later it has
		// ended.
		p.Run("call GamePlay2DManager.OnClickNitro", "wait 7.9");
		Assert.True(car.isUseSpeedItem);
		Assert.False(car.isDead);
		Assert.Equal(car.maxSpeed, car.speed);
		p.Run("wait 0.2");
		Assert.False(car.isUseSpeedItem);
		Assert.True(car.score >= 10 && car.score % 10 == 0);
	}

	[Fact]
	public void GoalsPushedInTheRaceLevelUpAtGameOver()
	{
		using Play p = Race(before: () =>
		{
			LevelData[] levels = new LevelDataDefine().DEFAULTLEVELDATA();
			// The near-miss and points goals count this run only.
			levels[0].ACH1.CODE = "NEARMISSONE";
			levels[0].ACH1.MUSTDONE = 1;
			levels[0].ACH2.CODE = "POINTSONE";
			levels[0].ACH2.MUSTDONE = 10;
			// The edited levels are saved as JSON in the pref the race loads, and two counters get
			// start values of 3 and 495.
			PlayerPrefs.SetString("000000x78", JsonMapper.ToJson(levels));
			PlayerPrefs.SetInt("000000x74", 3);
			PlayerPrefs.SetInt("000000x79", 495);
		});
		p.Run("press", "wait 30");
		// The test expects this pref to read 1 after the run.
		Assert.Equal(1, PlayerPrefs.GetInt("000000x82"));
		// The label shows the current value of the 000000x79 counter out of 500.
		Assert.Equal("Get 500 points (" + PlayerPrefs.GetInt("000000x79") + "/500)", Play.Text("LevelManager/CheckUILabel3"));
		// Near misses add to the saved total too.
		CarControl car = CarControl.PlayerCarControl;
		Assert.Equal(car.nearmiss, Play.Get<LevelManager>("LevelManager").LEVELDATA[0].ACH1.DONE);
		// The stored near-miss total grows from 3 by this run's near misses.
		Assert.Equal(3 + car.nearmiss, PlayerPrefs.GetInt("000000x74"));
		Assert.Equal(car.score, Play.Get<LevelManager>("LevelManager").LEVELDATA[0].ACH2.DONE);
	}

	[Fact]
	public void TheLastLevelStaysTheCurrentOneOnceDone()
	{
		using Play p = Race(before: () =>
		{
			LevelData[] levels = new LevelDataDefine().DEFAULTLEVELDATA();
			// All three goals of the last level, shown as LEVEL 25, are set to HAVECAR 1 so the
			// level is done at game over.
			foreach (LevelAchivement goal in new[] { levels[24].ACH1, levels[24].ACH2, levels[24].ACH3 })
			{
				goal.CODE = "HAVECAR";
				goal.MUSTDONE = 1;
			}
			PlayerPrefs.SetString("000000x78", JsonMapper.ToJson(levels));
			PlayerPrefs.SetInt("000000x82", 24);
		});
		p.Run("press", "wait 30", "call GameOverManager.ClickBtnMenu", "wait 1.1");
		// Being done does not move the stored value past 24.
		Assert.Equal(24, PlayerPrefs.GetInt("000000x82"));
		Assert.Equal("LEVEL 25", Play.Text("Menu/levelLabel"));
	}

	[Fact]
	public void MissionOneDoneOpensTheRewardThenGameOver()
	{
		using Play p = Race("mission");
		// Drives the mission run for up to 40 seconds until the state leaves PLAY.
		Drive(ClearLane(), () => Play.Get<GameManager>("GameManager").gameState != GameState.PLAY, 40);
		Assert.True(Play.Active("RewardDialog"));
		Assert.Equal(1f, Play.Get<UIScrollBar>("MissionManager/progressBar").value, 1);
		// Finishing mission 1 opens mission 2.
		Assert.Equal(2, PlayerPrefs.GetInt("MAXMISSION"));
		p.Run("call MissionManager.GetReward");
		// The part goes to the car the dialog shows; parts are kept by car id, sprites are named from 1.
		Assert.Equal(1, PlayerPrefs.GetInt("CARPART" + (int.Parse(Play.Get<UISprite>("RewardDialog/mainCar").spriteName) - 1)));
		Assert.False(Play.Active("RewardDialog"));
		Assert.True(Play.Active("GameOver"));
	}

	[Fact]
	public void ATimedMissionEndsTheRunWhenTimeIsUp()
	{
		using Play p = Race("mission", 2);
		GameManager gm = Play.Get<GameManager>("GameManager");
		// Mission 2 is timed, so the run must end by time without a crash.
		Drive(ClearLane(), () => gm.gameState != GameState.PLAY, 50);
		Assert.Equal(GameState.GAMEOVER, gm.gameState);
		Assert.False(CarControl.PlayerCarControl.isDead);
		// The run stops between 45 and 45.1 seconds of play.
		Assert.InRange(gm.TimeGamePlay, 45, 45.1);
		Assert.False(Play.Active("RewardDialog"));
		Assert.Equal(0f, Time.timeScale);
		// Unlike the crash case below, pause still opens after this timed game over.
		p.Run("call GamePlay2DManager.OnClickPause");
		Assert.True(Play.Active("PausePrefab"));
	}

	[Fact]
	public void CrashShowsGameOverPaysTheCoinsAndRanksTheScore()
	{
		using Play p = Race(before: () =>
		{
			// A two-row high score table, and start values for two counters.
			PlayerPrefs.SetString(Define.HIGH_SCORE, "{\"1\":[\"1st\",100],\"2\":[\"2nd\",5]}");
			PlayerPrefs.SetInt("000000x69", 7);
			PlayerPrefs.SetInt("000000x72", 3);
		});
		p.Run("press", "wait 30");
		GameManager gm = Play.Get<GameManager>("GameManager");
		CarControl car = Play.Get<CarControl>("Player");
		Assert.Equal(GameState.GAMEOVER, gm.gameState);
		Assert.True(Play.Active("GameOver"));
		Assert.Equal(car.score.ToString(), Play.Text("GameOver/YourScore"));
		Assert.True(car.coin > 0);
		Assert.Equal(car.coin, Play.Gold);
		// The stored passed-car count grows from 7 by this run's passes.
		Assert.Equal(7 + car.numberPassingCar, PlayerPrefs.GetInt("000000x69"));
		// The score takes its place in the saved table, best first.
		JSONObject table = new JSONObject(PlayerPrefs.GetString(Define.HIGH_SCORE));
		// Rows stay best first: a score of 40 gives 100, 40, 5 and a score of 150 gives 150, 100,
		// 5.
		Assert.Equal(new[] { Math.Max(car.score, 100), Math.Min(car.score, 100), 5 }, table.list.Select(r => (int)r[1].n));
		// The new row is added as third with its label.
		Assert.Equal("3rd", table["3"][0].str);
		Assert.Equal(Math.Max(car.score, 100).ToString(), Play.Text("GameOver/BestScore"));
		p.Run("call GamePlay2DManager.OnClickPause");
		Assert.False(Play.Active("PausePrefab"));
	}

	[Fact]
	public void GameOverButtons()
	{
		using Play p = Race();
		p.Run("press", "wait 30");
		int coins = CarControl.PlayerCarControl.coin;
		// X2 doubles the run's coins, and buying repair goes through SMS, which answers Failed and
		// closes the popup.
		p.Run("call GameOverManager.ClickBtnX2Gold", "open GameOver/PopUpPrepair", "call GameOverManager.ClickBtnBuyPrePair", "frames 2");
		Assert.Equal(2 * coins, Play.Gold);
		Assert.False(Play.Active("GameOver/PopUpPrepair"));
		Assert.Equal("Failed", PlayerPrefEncryption.GetString("0000000x31"));
		// Next level stores mission 2 and returns to the WAITING state.
		p.Run("call GameOverManager.clickNextLvl", "frames 2");
		Assert.Equal(2, PlayerPrefs.GetInt("CHOSEMISSION"));
		Assert.Equal(GameState.WAITING, Play.Get<GameManager>("GameManager").gameState);
		// A second run ends, then the store button loads scene 1 within six seconds.
		p.Run("call MissionDialogManager.OnPlayBtn", "wait 1.1", "press", "wait 30", "call GameOverManager.ClickBtnStore", "wait 6");
		Assert.Equal(1, Engine.CurrentScene);
	}

	[Fact]
	public void PauseStopsTimeAndResumeGoesOn()
	{
		using Play p = Race();
		// Pause stops time and shows the prefab; resume restores scale 1 and hides it.
		p.Run("call GamePlay2DManager.OnClickPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Active("PausePrefab"));
		p.Run("call PauseManager.ClickBtnResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Active("PausePrefab"));
	}
}

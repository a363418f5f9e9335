using UnityEngine;
using Xunit;

public class RaceJobs
{
	static Play Race(string mode = "classic", int mission = 1)
	{
		Play p = Play.Menu(0);
		PlayerPrefs.SetString("000000x13", mode);
		PlayerPrefs.SetInt("CHOSEMISSION", mission);
		return p.Run("scene 2", "frames 1");
	}

	[Fact]
	public void J19_PlayButtonWaitsThenPlays()
	{
		using Play p = Race();
		GameManager gm = Play.Get<GameManager>("GameManager");
		Assert.Equal("start", Play.Text("MissionDialog/LBstart"));
		p.Run("call MissionDialogManager.OnPlayBtn", "frames 1");
		Assert.Equal(GameState.WAITING, gm.gameState);
		p.Run("wait 1.1");
		Assert.Equal(GameState.PLAY, gm.gameState);
		Assert.StartsWith("TO GET LEVEL 1", Play.Text("LevelManager/toGetLvl"));
	}

	[Fact]
	public void J20_HoldingThePressSpeedsUpAndReleaseSlowsDown()
	{
		using Play p = Race();
		CarControl car = Play.Get<CarControl>("Player");
		p.Run("call MissionDialogManager.OnPlayBtn", "wait 1.1", "press", "wait 1");
		Assert.True(car.speed > 80);
		float fast = car.speed;
		p.Run("release", "wait 1");
		Assert.True(car.speed < fast);
		Assert.True(car.transform.position.z > 30);
	}

	[Fact]
	public void J24_CrashShowsGameOverAndPaysTheCoins()
	{
		using Play p = Race();
		p.Run("call MissionDialogManager.OnPlayBtn", "wait 1.1", "press", "wait 30");
		GameManager gm = Play.Get<GameManager>("GameManager");
		CarControl car = Play.Get<CarControl>("Player");
		Assert.Equal(GameState.GAMEOVER, gm.gameState);
		Assert.True(Play.Active("GameOver"));
		Assert.Equal(car.score.ToString(), Play.Text("GameOver/YourScore"));
		Assert.Equal(car.coin, Play.Gold);
		Assert.Equal("10000", Play.Text("GameOver/BestScore"));
		Assert.Equal(10, new JSONObject(PlayerPrefs.GetString(Define.HIGH_SCORE)).list.Count);
	}

	[Fact]
	public void J25_PauseStopsTimeAndResumeGoesOn()
	{
		using Play p = Race();
		p.Run("call MissionDialogManager.OnPlayBtn", "wait 1.1", "call GamePlay2DManager.OnClickPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Active("PausePrefab"));
		p.Run("call PauseManager.ClickBtnResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Active("PausePrefab"));
	}
}

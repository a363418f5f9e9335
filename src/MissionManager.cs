/*
 * Tracks the current mission outside the classic game mode. Start loads the mission table from
 * encrypted PlayerPrefs, using a built-in 25-entry JSON as the fallback, then resolves the chosen
 * mission id and fills the description and bonus labels. While the GameManager reports PLAY,
 * Update checks each frame whether the goal is met and redraws the progress bar from the player's
 * distance, coins or time at max speed. Meeting a goal calls SaveData, which pauses time, switches
 * to GAMEOVER, pays the reward, marks the mission achieved and writes the table back. GetReward
 * then closes the reward dialog that SaveData opened.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {
	[SerializeField]GameManager gm;
	[SerializeField]CarControl player;
	[SerializeField]UILabel missionLable;
	[SerializeField]UILabel missionBonusLable;
	[SerializeField]GamePlay2DManager gamePlay2DManager;
	/// <summary>
	/// Mission table keyed by the id as a string ("1" to "25"); each entry holds texts, a reward
	/// and an achieved flag that SaveData sets and persists.
	/// </summary>
	[HideInInspector]public JSONObject missionData;
	/// <summary>
	/// Selects the entry in missionData and the branch in both CheckDoMission and
	/// setProgressBarFollowMssion, so the table and those two methods must stay in step.
	/// </summary>
	[HideInInspector]public int missionId;
	[SerializeField]GameObject RewardDialog;
	[SerializeField]UIScrollBar progressBar;

	/// <summary>
	/// Read once in Start; when it equals "classic", this class loads no mission data and Update
	/// does nothing.
	/// </summary>
	string gameMode = string.Empty;

	void Start () {
		gameMode = PlayerPrefs.GetString("000000x13");
		if(!gameMode.Equals("classic")){
			// This must run first because the label lookups below index into missionData.
			CheckMissionId();
			missionId = PlayerPrefs.GetInt("CHOSEMISSION");
			// An unset PlayerPrefs int reads as 0, so when no mission has been chosen the first
			// mission is used.
			if(missionId == 0){
				missionId = 1;
			}
			// When this stored flag is 0, the labels use the decriptionvn text and the Vietnamese
			// bonus wording. Any other value uses decription and the "Bonus ... coins" form. The
			// reward number is the same either way.
			if(PlayerPrefs.GetInt("0000000x33") == 0){
				missionLable.text = missionData[missionId.ToString()]["decriptionvn"].str;
				missionBonusLable.text = "Tặng " + missionData[missionId.ToString()]["reward"].n.ToString() + " vàng";
			}else{
				missionLable.text = missionData[missionId.ToString()]["decription"].str;
				missionBonusLable.text = "Bonus " + missionData[missionId.ToString()]["reward"].n.ToString() + " coins";
			}
		}
	}
	void Update () {
		// Once SaveData or checkTimeGameOver sets the state to GAMEOVER, this guard stops further
		// checks, so a completed mission is saved only once.
		if(gm.gameState==GameState.PLAY&&!gameMode.Equals("classic")){
			CheckDoMission();
			setProgressBarFollowMssion();
		}
	}

	/// <summary>
	/// Builds missionData from the encrypted store under its key, passing the inline JSON as the
	/// default value. The reward values here feed the labels and SaveData. The goal thresholds are
	/// hard-coded in CheckDoMission and setProgressBarFollowMssion rather than read from this
	/// table.
	/// </summary>
	private void CheckMissionId(){
		missionData = new JSONObject(PlayerPrefEncryption.GetString("000000x16",@"{
		""1"":{
			""name"":""Smooth Speed 1"",
			""namevn"":""tay lái lụa 1"",
			""decription"":""Drive 30 seconds without accident"",
			""decriptionvn"":""điều khiển xe 30 giây"",
			""value"":30,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":1
		},
        ""2"":{
			""name"":""King of Speed"",
			""namevn"":""vua tốc độ"",
			""decription"":""Run 2km without accident in 45s"",
			""decriptionvn"":""điều khiển xe đi 2km trong 45s"",
			""value"":30,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":1
		},
		""3"":{
			""name"":""Smooth Speed 2"",
			""namevn"":""tay lái lụa 2"",
			""decription"":""Drive 30 seconds at max speed"",
			""decriptionvn"":""lái xe 30 giây ở tốc độ cao nhất"",
			""value"":60,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":2
		},
		""4"":{
			""name"":""Coin Collector 1"",
			""namevn"":""kiếm tiền thôi1"",
			""decription"":""Run 3km and collect 20 coins in game"",
			""decriptionvn"":""lái xe 3km và thu thập 20 vàng trong game"",
			""value"":20,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":3
		},
		""5"":{
			""name"":""I'm The Fastest"",
			""namevn"":""tôi đi nhanh nhất"",
			""decription"":""Run 4km without accident in 70s"",
			""decriptionvn"":""lái xe 4km trong 70s"",
			""value"":20,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":4
		},
		""6"":{
			""name"":""King of Speed 2"",
			""namevn"":""vua tốc độ 2"",
			""decription"":""Drive 45 seconds at max speed and collect 30 coins in game "",
			""decriptionvn"":""lái xe 45 giây ở tốc độ cao nhất và thu thập 30 vàng trong game"",
			""value"":10,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":4
		},
		""7"":{
			""name"":""No one can see me"",
			""namevn"":""không ai thấy tôi"",
			""decription"":""Collect 50 coins in game"",
			""decriptionvn"":""Thu thập 50 vàng trong game"",
			""value"":1,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":5
		},
		""8"":{
			""name"":""Passing Passing"",
			""namevn"":""vượt và vượt"",
			""decription"":""Run 5km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe đạt 5000m"",
			""value"":30,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":6
		},
		""9"":{
			""name"":""King of Speed 3"",
			""namevn"":""vua tốc độ 3"",
			""decription"":""Drive 60 seconds at max speed and collect 50 coins in game"",
			""decriptionvn"":""lái xe 60 giây ở tốc độ nhanh nhất và thu thập 50 vàng trong game"",
			""value"":45,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":7
		},
		""10"":{
			""name"":""Coin Collector 2"",
			""namevn"":""kiếm tiền thôi 2"",
			""decription"":""Run 5km without accident in 120s"",
			""decriptionvn"":""lái xe 5km trong 120s"",
			""value"":50,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""11"":{
			""name"":""Passing Passing 2"",
			""namevn"":""vượt và vượt 2"",
			""decription"":""Collect 60 coins in 100s"",
			""decriptionvn"":""thu thập 60 vàng trong 100 giây"",
			""value"":50,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""12"":{
			""name"":""Coin Collector 3"",
			""namevn"":""kiếm tiền thôi 3"",
			""decription"":""Run 7km without accident in 140s"",
			""decriptionvn"":""lái xe 7km trong 140 giây"",
			""value"":80,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""13"":{
			""name"":""Long Journey 1"",
			""namevn"":""hành trình dài 1"",
			""decription"":""Run 7km without accident and collect 60 coins in game"",
			""decriptionvn"":""lái xe 7km và thu thập 70 vàng"",
			""value"":5,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":10
		},
        ""14"":{
			""name"":""Coin Collector 4"",
			""namevn"":""kiếm tiền thôi 4"",
			""decription"":""Drive 75 seconds at max speed"",
			""decriptionvn"":""điều khiển xe đạt 75 giây ở tốc độ cao nhất"",
			""value"":120,
			""reward"":200,
			""bonus"":200,
			""achieved"":0,
			""level"":11
		},
        ""15"":{
			""name"":""Long Journey 2"",
			""namevn"":""hành trình dài 2"",
			""decription"":""Collect 150 coins in game"",
			""decriptionvn"":""Thu thập 150 vàng trong game"",
			""value"":7,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":13
		},
        ""16"":{
			""name"":""King of Speed 4"",
			""namevn"":""vua tốc độ 4"",
			""decription"":""Run 10km and collect 120 coins in game"",
			""decriptionvn"":""lái xe 10km và thu thập 120 vàng trong game"",
			""value"":7,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":14
		},
        ""17"":{
			""name"":""Super Driver 1"",
			""namevn"":""siêu lái xe 1"",
			""decription"":""Run 12km without accident in 1 game"",
			""decriptionvn"":""điểu khiển xe đạt 12km"",
			""value"":10,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":15
		},
        ""18"":{
			""name"":""Super Driver 2"",
			""namevn"":""siêu lái xe 2"",
			""decription"":""Drive 100 seconds at max speed and collect 135 coins in game"",
			""decriptionvn"":""lái xe 100 giây ở tốc độ nhanh nhất và thu thập 135 vàng trong game"",
			""value"":12,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":16
		},
        ""19"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Collect 200 coins in game"",
			""decriptionvn"":""Thu thập 200 vàng trong game"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":17
		},
 		""20"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 120 seconds at max speed"",
			""decriptionvn"":""lái xe 120 giây ở tốc độ cao nhất"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":19
		},
 		""21"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 12km and collect 150 coins in game"",
			""decriptionvn"":""lái xe 12km và thu thập 150 vàng trong game"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":20
		},
 		""22"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 120 seconds at max speed and collect 140 coins in game"",
			""decriptionvn"":""lái xe 120 giây ở tốc độ nhanh nhất và thu thập 140 vàng trong game"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":21
		},
 		""23"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 15km without accident in 1 game"",
			""decriptionvn"":""điểu khiển xe đạt 15km"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":22
		},
        ""24"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 150 seconds at max speed"",
			""decriptionvn"":""lái xe 150 giây ở tốc độ cao nhất"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":23
		},
 		""25"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 15km and collect 200 coins in game"",
			""decriptionvn"":""lái xe 15km và thu thập 200 vàng trong game"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":24
		},
	}"),false);
	}

	/// <summary>
	/// Writes the fraction straight to the NGUI scroll bar; callers pass values already scaled to
	/// the goal.
	/// </summary>
	void setProgressBar(float value){
		progressBar.value = value;
	}

	/// <summary>
	/// Maps the current mission's raw counters to a fraction for the bar, using the same divisors
	/// as the thresholds in CheckDoMission. Single-goal missions pass the ratio unclamped. Two-goal
	/// missions clamp each part to 1 and show their average, so finishing one goal alone shows
	/// half. For example, mission 4 at km 2.5 with 20 coins gives 1.5/3 = 0.5 and 20/20 = 1, so the
	/// bar shows 0.75.
	/// </summary>
	void setProgressBarFollowMssion(){
		if(missionId==1){
			float value = (gm.overTime-gm.startTime)/30f;
			setProgressBar(value);
		}else if(missionId==2){
			// Distance is taken as km minus one, matching CheckKm; km 2 gives (2-1)/2 = 0.5.
			float value = (player.km-1)/2f;
			setProgressBar(value);
		}else if(missionId==3){
			float value = (player.overTimeRunMaxSpeed)/30f;
			setProgressBar(value);
		}else if(missionId==4){
			float value1 = (player.km-1)/3f;
			float value2 = player.coin/20f;
			if(value1>1)
				value1 =1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==5){
			float value = (player.km-1)/4f;
			setProgressBar(value);
		}else if(missionId==6){
			float value1 = player.overTimeRunMaxSpeed/45f;
			float value2 = player.coin/30f;
			if(value1>1)
				value1 =1 ;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==7){
			float value = player.coin/50f;
			setProgressBar(value);
		}else if(missionId==8){
			float value = (player.km-1)/5f;
			setProgressBar(value);
		}else if(missionId==9){
			float value1 = player.overTimeRunMaxSpeed/60f;
			float value2 = player.coin/50f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 =1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==10){
			float value1 = (player.km-1)/5f;
			float value2 = gm.TimeGamePlay/120f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			// Only the distance fraction is shown for this mission; its time limit is enforced by
			// checkTimeGameOver instead.
			setProgressBar(value1);
		}else if(missionId==11){
			float value = player.coin/60f;
			setProgressBar(value);
		}else if(missionId==12){
			float value1 = (player.km-1)/7f;
			float value2 = gm.TimeGamePlay/140f;
			if(value1>1)
				value1 = 1;
			// As with mission 10, the bar tracks distance alone, here over 7 km.
			setProgressBar(value1);
		}else if(missionId==13){
			float value1 = (player.km-1)/7f;
			float value2 = player.coin/70f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId ==14){
			float value = player.overTimeRunMaxSpeed/75f;
			setProgressBar(value);
		}else if(missionId==15){
			float value = player.coin/150f;
			setProgressBar(value);
		}else if(missionId==16){
			float value1 = (player.km-1)/10f;
			float value2 = player.coin/120f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==17){
			float value = (player.km-1)/12f;
			setProgressBar(value);
		}else if(missionId==18){
			float value1 = player.overTimeRunMaxSpeed/100f;
			float value2 = player.coin/135f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 =1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==19){
			float value = player.coin/200f;
			setProgressBar(value);
		}else if(missionId==20){
			float value = player.overTimeRunMaxSpeed/120f;
			setProgressBar(value);
		}else if(missionId==21){
			float value1 = (player.km-1)/12f;
			float value2 = player.coin/150f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==22){
			float value1 = player.overTimeRunMaxSpeed/120f;
			float value2 = player.coin/140f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}else if(missionId==23){
			float value = (player.km-1)	/15f;
			setProgressBar(value);
		}else if(missionId==24){
			float value = player.overTimeRunMaxSpeed/150f;
			setProgressBar(value);
		}else if(missionId==25){
			float value1 = (player.km-1)/15f;
			float value2 = player.coin/200f;
			if(value1>1)
				value1 = 1;
			if(value2>1)
				value2 = 1;
			setProgressBar((value1+value2)/2);
		}
	}
	/// <summary>
	/// Dispatches the current mission id to its goal check with that mission's thresholds; ids
	/// outside 1 to 25 match no case and nothing happens. Timed missions call checkTimeGameOver
	/// after the goal check, so reaching the goal on the same frame the limit is hit still saves
	/// the mission.
	/// </summary>
	void CheckDoMission(){
		switch(missionId){
		case 1:
			CheckTime(30);
			break;
		case 2:
			// Mission 2 needs 2 km of distance before 45 seconds of TimeGamePlay; at 45 the game
			// ends with no reward.
			CheckKm(2);
			checkTimeGameOver(45);
			break;
		case 3:
			CheckMaxSpeed(30);
			break;
		case 4:
			CheckKmAndGold(3,20);
			break;
		case 5:
			CheckKm(4);
			checkTimeGameOver(70);
			break;
		case 6:
			CheckMaxSpeedAndGold(45,30);
			break;
		case 7:
			CheckGold(50);
			break;
		case 8:
			CheckKm(5);
			break;
		case 9:
			CheckMaxSpeedAndGold(60,50);
			break;
		case 10:
			CheckKm(5);
			checkTimeGameOver(120);
			break;
		case 11:
			CheckGold(60);
			checkTimeGameOver(100);
			break;
		case 12:
			CheckKm(7);
			checkTimeGameOver(140);
			break;
		case 13:
			CheckKmAndGold(7,70);
			break;
		case 14:
			CheckMaxSpeed(75);
			break;
		case 15:
			CheckGold(150);
			break;
		case 16:
			CheckKmAndGold(10,120);
			break;
		case 17:
			CheckKm(12);
			break;
		case 18:
			CheckMaxSpeedAndGold(100,135);
			break;
		case 19:
			CheckGold(200);
			break;
		case 20:
			CheckMaxSpeed(120);
			break;
		case 21:
			CheckKmAndGold(12,150);
			break;
		case 22:
			CheckMaxSpeedAndGold(120,140);
			break;
		case 23:
			CheckKm(15);
			break;
		case 24:
			CheckMaxSpeed(150);
			break;
		case 25:
			CheckKmAndGold(15,200);
			break;
		}
	}

	/// <summary>
	/// Completes the mission. It pauses the game through timeScale, flags completion on the
	/// GameManager and opens the reward dialog. It also sets GAMEOVER, so Update stops calling the
	/// checks.
	/// </summary>
	void SaveData(){
		Time.timeScale = 0;
		int rate = UnityEngine.Random.Range(0,100);
		gm.isMissionComplete = true;
		if(rate<100){
			RewardDialog.SetActive(true);
		}else{
			gm.showGameOver();
		}
		MissionPusher.ins.addCompleteMission(1);
		gm.gameState = GameState.GAMEOVER;
		int reward = (int)missionData[missionId.ToString()]["reward"].n;
		// The stored total grows by the mission reward plus the coins collected this run; for
		// mission 1 (reward 150) with 12 coins, it rises by 162.
		PlayerPrefs.SetInt("0000000x34",PlayerPrefs.GetInt("0000000x34")+reward+player.coin);
		Camera.main.GetComponent<FollowCamera>().isFollow = false;
		NGUITools.Speed.Stop();
		// Setting achieved on the in-memory table and saving the whole table below lets the flag
		// survive the next CheckMissionId load.
		missionData[missionId.ToString()]["achieved"].n = 1;
		// MAXMISSION only advances when the completed mission is the highest unlocked one, so
		// replaying an earlier mission unlocks nothing new.
		if(missionId==PlayerPrefs.GetInt("MAXMISSION")){
			PlayerPrefs.SetInt("MAXMISSION",PlayerPrefs.GetInt("MAXMISSION")+1);
		}
		//save and handling missiondata
		PlayerPrefEncryption.SetString("000000x16",missionData.ToString());
	}
	/// <summary>
	/// Runs the dialog's reward, hides the dialog, then shows the game-over screen, ending the flow
	/// that SaveData started.
	/// </summary>
	public void GetReward(){
		RewardDialog.GetComponent<rewardDialog>().reward();
		RewardDialog.SetActive(false);
		gm.showGameOver();
	}
	/// <summary>
	/// Ends a timed mission once TimeGamePlay reaches the limit. It makes the same stop calls as
	/// SaveData but pays nothing and leaves the mission unachieved.
	/// </summary>
	void checkTimeGameOver(int Time2){
		if(gm.TimeGamePlay>=Time2){
			Time.timeScale = 0;
			gm.gameState = GameState.GAMEOVER;
			Camera.main.GetComponent<FollowCamera>().isFollow = false;
			NGUITools.Speed.Stop();
		}
	}

	/// <summary>
	/// km is offset by one here and in the progress bar, so km 3 gives 2 and completes a 2 km goal.
	/// </summary>
	void CheckKm(int kmCheck){
		if(player.km-1>=kmCheck){
			SaveData();
		}
	}
	void CheckGold(int GoldCheck){
		if(player.coin>=GoldCheck){
			SaveData();
		}
	}
	/// <summary>
	/// Elapsed time is the GameManager's overTime minus startTime; for mission 1, 30 or more
	/// completes it.
	/// </summary>
	void CheckTime(int timeCheck){
		if(gm.overTime-gm.startTime>=timeCheck){
			SaveData();
		}
	}
	/// <summary>
	/// Compares the player's accumulated time at max speed, the same counter the progress bar
	/// divides by the goal.
	/// </summary>
	void CheckMaxSpeed(int timeMax){
		if(player.overTimeRunMaxSpeed>=timeMax){
			SaveData();
		}
	}
	/// <summary>
	/// Both conditions must hold on the same frame; the first frame they do, SaveData runs.
	/// </summary>
	void CheckKmAndGold(int kmCheck, int goldCheck){
		if(player.km-1>=kmCheck && player.coin>=goldCheck){
			SaveData();
		}
	}
	/// <summary>
	/// Same pattern as CheckKmAndGold, with time at max speed in place of distance; for mission 6
	/// that means 45 and 30 coins.
	/// </summary>
	void CheckMaxSpeedAndGold(int timeMax, int goldCheck){
		if(player.overTimeRunMaxSpeed>=timeMax && player.coin>=goldCheck){
			SaveData();
		}
	}
}

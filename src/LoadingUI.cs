/*
 * Fills a loading screen's labels from values saved in PlayerPrefs, all within Start. When a
 * stored mode string equals "mission", it parses a mission table keyed "1" to "25", picks the
 * entry whose number is saved under CHOSEMISSION, and shows its title, description, reward and
 * bonus; in any other mode it hides the mission panel. In both modes it then reads a LevelData
 * array stored as JSON and shows the next level number, plus the three achievement texts and done
 * marks of the current level. One stored int picks the language for both parts: 0 gives Vietnamese
 * text, any other value gives English.
 */
using System;
using UnityEngine;
using LitJson;
public class LoadingUI : MonoBehaviour {
	/// <summary>
	/// These mission labels are written only in mission mode; otherwise their panel is hidden, so
	/// they keep whatever text the scene gave them.
	/// </summary>
	public UILabel MissionLabelNum;
	public UILabel MissionLabelName;
	public UILabel MissionBonusLabel;
	public UILabel MissionGoldLabel;
	public UILabel MissionDescriptionLabel;

	/// <summary>
	/// Texts of the current level's three achievements, in the language chosen by the stored
	/// language int.
	/// </summary>
	public UILabel ach1;
	public UILabel ach2;
	public UILabel ach3;

	/// <summary>
	/// Done marks, one per achievement label, shown only when that achievement's isDone returns
	/// true.
	/// </summary>
	public UISprite achdone1;
	public UISprite achdone2;
	public UISprite achdone3;

	public UILabel toGetLvl;
	public JSONObject missionData;
	/// <summary>
	/// Deactivated in Start whenever the stored mode is not exactly "mission".
	/// </summary>
	public GameObject aboutMissionAndLevel;
	void Start () {
		// Logs the raw mode string, which is useful when the mission panel unexpectedly
		// disappears.
		Debug.Log (PlayerPrefs.GetString("000000x13"));
		// Equals is case-sensitive, so "Mission" or an empty string counts as non-mission mode.
		if(PlayerPrefs.GetString("000000x13").Equals("mission")){
			// The large literal is passed as the second argument to
			// PlayerPrefEncryption.GetString, so a saved table overrides it. Every entry carries
			// English and "vn" fields for name and "decription" (spelled this way in both keys and
			// lookups), plus reward and bonus, which are read below.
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
			// The saved int is turned into a string key by concatenation, so it must match one of
			// the table's keys. With the built-in table, 4 gives key "4", which shows "Coin
			// Collector 1" with reward 150 and bonus 100.
			int numb  = PlayerPrefs.GetInt("CHOSEMISSION");
			// A language value of 0 selects the Vietnamese fields and heading; any other value,
			// including 1, selects English.
			if(PlayerPrefs.GetInt("0000000x33")==0){
				MissionLabelNum.text = "NHIỆM VỤ "+numb+":";
				// The name is read through .str, the raw string, while the description below is
				// read through ToString with the quotes trimmed; both produce unquoted text.
				MissionLabelName.text = missionData[""+numb]["namevn"].str;
				// Trim strips the surrounding double quotes that ToString leaves on a JSON string
				// value.
				MissionDescriptionLabel.text = missionData[""+numb]["decriptionvn"].ToString().Trim(new char[] { '"' });
			}else{
				MissionLabelNum.text = "MISSION "+numb+":";
				MissionLabelName.text = missionData[""+numb]["name"].str;
				MissionDescriptionLabel.text = missionData[""+numb]["decription"].ToString().Trim(new char[] { '"' });
			}
			// reward and bonus are numbers, so ToString gives plain digits. The same keys are read
			// in either language because the values do not depend on language.
			MissionGoldLabel.text = missionData[""+numb]["reward"].ToString();
			MissionBonusLabel.text = missionData[""+numb]["bonus"].ToString();
		}else{
			aboutMissionAndLevel.SetActive(false);
		}

		// The saved int is a zero-based index of the level in progress. The label shows lvlNum+1,
		// so a stored 0 reads "TO GET LEVEL 1".
		int lvlNum = PlayerPrefs.GetInt("000000x82");
		if(PlayerPrefs.GetInt("0000000x33")==0){
			toGetLvl.text = "ĐẠT TỚI CẤP ĐỘ "+(lvlNum+1);
		}else{
			toGetLvl.text = "TO GET LEVEL "+(lvlNum+1);
		}
	
		// JsonMapper fills a LevelData array from the stored JSON. The array is read afresh on
		// every Start and is not cached.
		LevelData[] levelsData = JsonMapper.ToObject<LevelData[]>(PlayerPrefs.GetString("000000x78"));

		// lvlNum must be a valid index into the array, or the C# array access throws. For example,
		// a stored 2 reads the third entry, the one shown as level 3.
		LevelData currLvlData = levelsData[lvlNum];
		// The language int is passed through, so each achievement builds its own text in the same
		// language as the rest of the screen.
		ach1.text = currLvlData.ACH1.getDesNo(PlayerPrefs.GetInt("0000000x33"));
		ach2.text = currLvlData.ACH2.getDesNo(PlayerPrefs.GetInt("0000000x33"));
		ach3.text = currLvlData.ACH3.getDesNo(PlayerPrefs.GetInt("0000000x33"));

		// Enabling a sprite only toggles its drawing; the GameObject stays active.
		achdone1.enabled = currLvlData.ACH1.isDone();
		achdone2.enabled = currLvlData.ACH2.isDone();
		achdone3.enabled = currLvlData.ACH3.isDone();
	}
}

/*
 * Counts the cars from carData whose three stats each reach their upgrade cap. It writes that
 * count to missions and to the current level's saved achievement data, then refreshes the level
 * bar. onUpgrade is the entry point; pushToLevel reads the level index and the level JSON, and
 * writes defaults first if either is absent.
 */
using UnityEngine;
using System.Collections.Generic;
public class UpgradeHelper : MonoBehaviour {
	
	[SerializeField]
	private CarData carData;
	public void onUpgrade(){
		int fullUpTime = 0;
		List<int> cars = carData.getCar ();
		for (int i = 0; i < cars.Count; i++) {
			// A car counts when inCreaseSpeed is at least UpdateMaxSpeed, maxSpeed at least
			// UpdateMaxPower, and brake at least UpdateMaxBrake.
			if(((CarListData.CAR_LIST.carList [cars [i]].inCreaseSpeed - CarListData.CAR_LIST.carList [cars [i]].UpdateMaxSpeed) >= 0)
			   && ((CarListData.CAR_LIST.carList [cars [i]].maxSpeed - CarListData.CAR_LIST.carList [cars [i]].UpdateMaxPower) >= 0)
			   && ((CarListData.CAR_LIST.carList [cars [i]].brake - CarListData.CAR_LIST.carList [cars [i]].UpdateMaxBrake) >= 0)){
				fullUpTime++;
			}
		}
		// Resetting before adding leaves the mission holding the current count instead of adding
		// to an earlier one.
		MissionsManager.ins.resetDone ("CARFULLUP");

		MissionsManager.ins.addADone("CARFULLUP",fullUpTime);

		// The upgrade mission is credited only outside the tutorial; with no tutorial instance it
		// is always credited.
		if(NewTutorial.ins != null)
		{
			if(!NewTutorial.ins.tuting)
			{
				MissionsManager.ins.addADone("UPGARDECAR",1);
			}
		}else
		{
			MissionsManager.ins.addADone("UPGARDECAR",1);
		}

		pushToLevel (fullUpTime);
	}
	private void pushToLevel(int count){
		int levelCurrent = 0;
		if (!PlayerPrefs.HasKey ("000000x82")) {
			PlayerPrefs.SetInt ("000000x82", 0);
		}
		levelCurrent = PlayerPrefs.GetInt ("000000x82");
		LevelData[] lvsData;
		if (!PlayerPrefs.HasKey ("000000x78")) {
			LevelDataDefine defData = new LevelDataDefine();
			PlayerPrefs.SetString ("000000x78", LitJson.JsonMapper.ToJson(defData.DEFAULTLEVELDATA()));
		
		}
		// levelCurrent indexes this array unchecked, so it must lie within the array's length.
		lvsData = LitJson.JsonMapper.ToObject<LevelData[]>(PlayerPrefs.GetString ("000000x78"));
		if (lvsData [levelCurrent].ACH1.CODE.Equals ("CARFULLUPGRADE")) {
			lvsData [levelCurrent].ACH1.DONE =count;
		}
		if (lvsData [levelCurrent].ACH2.CODE.Equals ("CARFULLUPGRADE")) {
			lvsData [levelCurrent].ACH2.DONE =count;
		}
		if (lvsData [levelCurrent].ACH2.CODE.Equals ("CARFULLUPGRADE")) {
			lvsData [levelCurrent].ACH2.DONE =count;
		}

		string jsondata = LitJson.JsonMapper.ToJson (lvsData);
		PlayerPrefs.SetString ("000000x78", jsondata);
		GUI_Menu.GUI.setLevelBar ();
	}

}

/*
 * Records gameplay events against missions stored in PlayerPrefs as JSON strings. Each mission
 * lives under "DAILYMISSION" or "MAINMISSION" followed by its numeric id. Each add method loads
 * the mission, adds progress with the notifier refresh turned off, and writes it back. `addRaceKm`
 * and `addPassCar` each update both a daily and a main mission. `Awake` publishes the instance
 * through the static `ins`.
 */
using UnityEngine;
using LitJson;
public class MissionPusher : MonoBehaviour {
	public static MissionPusher ins;

	private const string DAILYMISSION  = "DAILYMISSION";
	private const string MAINMISSION = "MAINMISSION";
	 void Awake(){
		ins = this;
	}

    public void addRaceTime(int value)
    {
		Mission mission = new Mission ();
		// The freshly constructed Mission is discarded, because the loaded copy replaces it.
		mission =  getDailyMission (3);
		mission.addADone (value,false);
		saveDaily (mission, 3);
    }
	public void addNearMiss(int value)
	{
		Debug.Log ("addNearMiss " + value);
		Mission mission = new Mission ();
		mission =  getDailyMission (5);
		Debug.Log (mission);
		mission.addADone (value,false);
		saveDaily (mission, 5);
	}
	public void addCompleteMission(int value)
	{
		Mission mission = new Mission ();
		mission =  getDailyMission (4);
		mission.addADone (value,false);
		saveDaily (mission, 4);
	}

	public void addOncomingLane(int value)
	{
		Mission mission = new Mission ();
		mission =  getDailyMission (6);
		mission.addADone (value,false);
		saveDaily (mission, 6);
	}

	public void addRaceKm(int value){
		Debug.Log ("addRaceKm "+value);
		Mission mission = new Mission ();
		mission =  getDailyMission (8);
		mission.addADone (value,false);
		// The daily and main missions are saved under separate keys, so each keeps its own count
		// from the same value.
		saveDaily (mission, 8);

		Mission mission1 = new Mission ();
		mission1 =  getMainMission (3);
		mission1.addADone (value,false);
		saveMain (mission1, 3);	
	}

	public void addPassCar(int value){
		Mission mission = new Mission ();
		mission =  getDailyMission (11);
		mission.addADone (value,false);
		saveDaily (mission, 11);

		Mission mission1 = new Mission ();
		mission1 =  getMainMission (6);
		mission1.addADone (value,false);
		saveMain (mission1, 6);	
	}

	private Mission getDailyMission(int id){
		// Builds the key from the prefix and id, so id 3 reads "DAILYMISSION3".
		return JsonMapper.ToObject<Mission> (PlayerPrefs.GetString(DAILYMISSION+id+""));
	}
	private Mission getMainMission(int id){
		return JsonMapper.ToObject<Mission> (PlayerPrefs.GetString(MAINMISSION+id+""));
	}

	private void saveDaily(Mission obj,int id){
		// The whole object is serialized, so flags set by `addADone`, such as `isDone`, persist
		// along with the count.
		string json = JsonMapper.ToJson (obj);
		PlayerPrefs.SetString (DAILYMISSION+id+"", json);
	}
	private void saveMain(Mission obj,int id){
		string json = JsonMapper.ToJson (obj);
		PlayerPrefs.SetString (MAINMISSION+id+"", json);
	}
}

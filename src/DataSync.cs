/*
 * Uploads a set of PlayerPrefs values to a remote endpoint and restores them from it, keyed by the
 * device's unique identifier, while driving a loading panel with a status label and success, fail
 * and load buttons. callPushData and callGetData each reset the panel and start a request
 * coroutine together with a ten-second timeOut coroutine. The shared finished flag tells timeOut
 * whether the request has already reported; if it has not, timeOut stops both request coroutines
 * and shows failure. A successful push sets SAVED, and a successful get writes the values back and
 * then loads scene 1.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class DataSync : MonoBehaviour {
	private const string PUSHURL = "http://sync.example/fastracing/savedata.php";
	private const string GETURL = "http://sync.example/fastracing/getdata.php";

	/// <summary>
	/// Filled from PlayerPrefs by callPushData and serialized by getPushUrl, or replaced by the
	/// parsed response in getData.
	/// </summary>
	private Data data;
	/// <summary>
	/// Cleared when a request starts and set by the request coroutines once they report an outcome;
	/// timeOut reads it to decide whether to show failure.
	/// </summary>
	private bool finished;
	public GameObject loading;
	public UILabel loadingStatus;
	public GameObject successBtn;
	public GameObject failBtn;
	public GameObject loadBtn;

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// SAVED is written as 1 only after a successful push, and GetInt returns 0 for a missing key,
	/// so the load button stays hidden until a push has succeeded.
	/// </summary>
	void setLoadBtn(){
		if(PlayerPrefs.GetInt ("SAVED") == 0){
			loadBtn.SetActive (false);
		}else{
			loadBtn.SetActive (true);
		}
	}

	public void cancel(){
		loading.SetActive (false);
	}

	/// <summary>
	/// Retries only the push, whichever request failed.
	/// </summary>
	public void tryAgain(){
		callPushData ();
	}

	/// <summary>
	/// Serializes data twice, once for the log and once for the query string. data must already
	/// have been filled by callPushData.
	/// </summary>
	private string getPushUrl ()
	{
		Debug.Log(toJson(data));
		return PUSHURL + "?DEVICEID=" + SystemInfo.deviceUniqueIdentifier + "&MYDATA=" + toJson (data);
	}

	private string getGetUrl(){
		return GETURL + "?DEVICEID=" + SystemInfo.deviceUniqueIdentifier;
	}

	private string toJson(Data obj){
		return JsonMapper.ToJson (obj);
	}

	/// <summary>
	/// Reads every field from PlayerPrefs at call time, before the panel is reset and the
	/// coroutines start.
	/// </summary>
	public void callPushData(){
		data = new Data ();

		data.CARHAVE = PlayerPrefs.GetString("CARHAVE");
		data.CARPAINT1 = PlayerPrefs.GetString("CARPAINT1");
		data.CARPAINT2 = PlayerPrefs.GetString("CARPAINT2");
		data.CARPAINT3 = PlayerPrefs.GetString("CARPAINT3");
		data.CARPAINT4 = PlayerPrefs.GetString("CARPAINT4");
		data.CARPAINT5 = PlayerPrefs.GetString("CARPAINT5");
		data.CARPAINT6 = PlayerPrefs.GetString("CARPAINT6");
		data.CARPAINT7 = PlayerPrefs.GetString("CARPAINT7");
		data.CARPAINT8 = PlayerPrefs.GetString("CARPAINT8");
		data.CARPAINT9 = PlayerPrefs.GetString("CARPAINT9");
		data.CARPAINT10 = PlayerPrefs.GetString("CARPAINT10");
		data.CARPAINT11 = PlayerPrefs.GetString("CARPAINT11");
		data.CARPAINT12 = PlayerPrefs.GetString("CARPAINT12");
		// GOLD is read from this key, and getData writes it back under the same key.
		data.GOLD = PlayerPrefs.GetInt("0000000x34");

		finished = false;
		loading.SetActive (true);
		loadingStatus.text = "Loading ...";
		loadingStatus.color = Color.white;
		failBtn.SetActive (false);
		successBtn.SetActive (false);
		// Started by name so that timeOut can stop it with StopCoroutine("pushData"). A coroutine
		// started from an IEnumerator cannot be stopped by its name string.
		StartCoroutine ("pushData");
		StartCoroutine (timeOut ());
	}

	public void callGetData(){
		finished = false;
		loading.SetActive (true);
		loadingStatus.text = "Loading ...";
		loadingStatus.color = Color.white;
		failBtn.SetActive (false);
		successBtn.SetActive (false);
		StartCoroutine ("getData");
		StartCoroutine (timeOut ());
	}

	/// <summary>
	/// Waits 10 seconds. If neither request has set finished by then, it stops both by name and
	/// shows the fail state with its retry button.
	/// </summary>
	IEnumerator timeOut(){
		yield return new WaitForSeconds (10f);

		if (finished)
			yield break;

		StopCoroutine ("pushData");
		StopCoroutine ("getData");
		loadingStatus.text = "Fail !";
		loadingStatus.color = Color.red;
		failBtn.SetActive (true);
		successBtn.SetActive (false);
	}


	/// <summary>
	/// Sets finished as soon as the request completes, whether it succeeded or failed, so timeOut
	/// stays silent.
	/// </summary>
	IEnumerator pushData(){
		WWW www = new WWW (getPushUrl ());
		yield return www;
		finished = true;

		Debug.Log (www.text);

		if (www.error == null) {
			loadingStatus.text = "Success !";
			loadingStatus.color = Color.green;
			failBtn.SetActive (false);
			successBtn.SetActive (true);

			// Lets setLoadBtn show the load button the next time it runs.
			PlayerPrefs.SetInt ("SAVED", 1);
		}else{
			loadingStatus.text = "Fail !";
			loadingStatus.color = Color.red;
			failBtn.SetActive (true);
			successBtn.SetActive (false);
		}
	}

	/// <summary>
	/// Sets finished only after parsing succeeds. If ToObject throws on a malformed body, the
	/// coroutine ends with finished still false, and timeOut later shows failure.
	/// </summary>
	IEnumerator getData(){
		WWW www = new WWW (getGetUrl ());
		yield return www;

		if (www.error == null) {
			data = JsonMapper.ToObject<Data>(www.text);
			finished = true;

			PlayerPrefs.SetString("CARHAVE", data.CARHAVE);
			PlayerPrefs.SetString("CARPAINT1", data.CARPAINT1);
			PlayerPrefs.SetString("CARPAINT2", data.CARPAINT2);
			PlayerPrefs.SetString("CARPAINT3", data.CARPAINT3);
			PlayerPrefs.SetString("CARPAINT4", data.CARPAINT4);
			PlayerPrefs.SetString("CARPAINT5", data.CARPAINT5);
			PlayerPrefs.SetString("CARPAINT6", data.CARPAINT6);
			PlayerPrefs.SetString("CARPAINT7", data.CARPAINT7);
			PlayerPrefs.SetString("CARPAINT8", data.CARPAINT8);
			PlayerPrefs.SetString("CARPAINT9", data.CARPAINT9);
			PlayerPrefs.SetString("CARPAINT10", data.CARPAINT10);
			PlayerPrefs.SetString("CARPAINT11", data.CARPAINT11);
			PlayerPrefs.SetString("CARPAINT12", data.CARPAINT12);
			PlayerPrefs.SetInt("0000000x34", data.GOLD);

			loadingStatus.text = "Success !";
			loadingStatus.color = Color.green;
			failBtn.SetActive (false);
			successBtn.SetActive (false);

			// The pause lets the success message show before scene 1 loads. timeOut does not
			// overwrite it, because finished is already true.
			yield return new WaitForSeconds (2f);

			Application.LoadLevel (1);

		}else{
			finished = true;
			loadingStatus.text = "Fail !";
			loadingStatus.color = Color.red;
			failBtn.SetActive (true);
			successBtn.SetActive (false);
		}
	}
}


/// <summary>
/// Defines the JSON shape for both directions. LitJson maps these public fields by name, so
/// renaming one changes the keys that are sent and expected back.
/// </summary>
public class Data{
	public int GOLD;
	public string CARHAVE;
	public string CARPAINT1;
	public string CARPAINT2;
	public string CARPAINT3;
	public string CARPAINT4;
	public string CARPAINT5;
	public string CARPAINT6;
	public string CARPAINT7;
	public string CARPAINT8;
	public string CARPAINT9;
	public string CARPAINT10;
	public string CARPAINT11;
	public string CARPAINT12;
}

using UnityEngine;

/// <summary>
/// Pause manager.
/// </summary>
public class PauseManager : MonoBehaviour {

	/// <summary>
	/// Pause menu controller: resume, restart, return to menu and a sound toggle. Each exit sets
	/// Time.timeScale back to 1 so the game is not left frozen.
	/// </summary>
	[SerializeField]
	private GameObject _PausePrefab;//Pause prefab
	[SerializeField]
	private GameObject _SoundOnBG;//Sound On Background
	[SerializeField]
	private GameObject _SoundOnLable;//label sound on
	[SerializeField]
	private GameObject _SoundOffBG;//Sound Off Background
	[SerializeField]
	private GameObject _SoundOffLable;//label sound off

	[SerializeField]
	private UILabel _LBSoundText;
	[SerializeField]
	private UILabel _LBSoundOn;
	[SerializeField]
	private UILabel _LBSoundOff;
	[SerializeField]
	private UILabel _LBBGPause;
	[SerializeField]
	private UILabel _LBResume;
	[SerializeField]
	private UILabel _LBReStart;
	[SerializeField]
	private UILabel _LBMenu;
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// Only the Vietnamese branch differs; "menu" is the same in both languages.
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			_LBMenu.text = "menu";
			_LBReStart.text = "chơi lại";
			_LBResume.text = "chơi tiếp";
			_LBSoundOff.text = "tắt";
			_LBSoundOn.text = "bật";
			_LBBGPause.text = "tạm dừng";
			_LBSoundText.text = "âm thanh";
		}else {
			_LBMenu.text = "menu";
			_LBReStart.text = "restart";
			_LBResume.text = "resume";
			_LBSoundOff.text = "off";
			_LBSoundOn.text = "on";
			_LBBGPause.text = "pause";
			_LBSoundText.text = "sound";
		}
	}

	/// <summary>
	/// Update this instance.
	/// Called on frame
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Called when [click button resume].
	/// </summary>
	private void ClickBtnResume () {
		/// if have speed item turn off speed effect
		if (GameObject.Find ("SoundCarSpeedNomal")) {
			// Turns off the speed sound first if the SoundCarSpeedNomal object is present.
			GameObject.Find ("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
		}
		_PausePrefab.SetActive (false);
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Called when [click button restart].
	/// </summary>
	private void ClickBtnRestart() {
		_PausePrefab.SetActive (false);
		Time.timeScale = 1f;
		if (GameObject.Find ("SoundCarSpeedNomal")) {
			GameObject.Find ("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
		}
		// Reloads the current level with a fade out and in through black.
		AutoFade.LoadLevel(Application.loadedLevelName, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}

	/// <summary>
	/// Called when [click button menu].
	/// </summary>
	private void ClickBtnMenu () {
		_PausePrefab.SetActive (false);
		Time.timeScale = 1f;
		// Level index 1 is loaded as the menu.
		AutoFade.LoadLevel(1, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}

	/// <summary>
	/// Called when [click button sound].
	/// Turn off or turn on sound
	/// </summary>
	private void ClickBtnSound () {
		// The state is taken from whether the active path PausePrefab/BtnSound/BgSoundOn exists,
		// so that hierarchy path must match _SoundOnBG.
		if(GameObject.Find("PausePrefab/BtnSound/BgSoundOn")) {
			PlayerPrefEncryption.SetString ("0000000x5", "OFF");
			_SoundOnBG.SetActive (false);
			_SoundOffBG.SetActive (true);
			_SoundOffLable.SetActive (true);
			_SoundOnLable.SetActive (false);
		}else {
			PlayerPrefEncryption.SetString ("0000000x5", "ON");
			_SoundOnBG.SetActive (true);
			_SoundOffBG.SetActive (false);
			_SoundOffLable.SetActive (false);
			_SoundOnLable.SetActive (true);
		}
	}
}
/*
*list function of pause manager scene
*BtnResume
*BtnRestart
*BtnMenu
*BtnSound
*/

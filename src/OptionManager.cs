using UnityEngine;

/// <summary>
/// Option manager.
/// </summary>
public class OptionManager : MonoBehaviour {

	/// <summary>
	/// Option menu controller: toggles sound and music, saves each choice as the string "ON" or
	/// "OFF", and can restore both to on.
	/// </summary>
	[SerializeField]
	private GameObject _TitleScene;//Title scene
	[SerializeField]
	private GameObject _OptionScene;//Option scene
	[SerializeField]
	private GameObject _BgSound1;
	[SerializeField]
	private GameObject _BgSound2;
	[SerializeField]
	private GameObject _BgMusic1;
	[SerializeField]
	private GameObject _BgMusic2;
	[SerializeField]
	private GameObject _TextSoundOn;
	[SerializeField]
	private GameObject _TextSoundOff;
	[SerializeField]
	private GameObject _TextMusicOn;
	[SerializeField]
	private GameObject _TextMusicOff;
	[SerializeField]
	private SoundButton _SoundButton;

	//Localisation
	[SerializeField]
	private UILabel _LbBGOption;
	[SerializeField]
	private UILabel _LbDefault;
	[SerializeField]
	private UILabel _LbBack;
	[SerializeField]
	private UILabel _LbMusicOn;
	[SerializeField]
	private UILabel _LbMusicOff;
	[SerializeField]
	private UILabel _LbSoundOn;
	[SerializeField]
	private UILabel _LbSoundOff;
	[SerializeField]
	private UILabel _LbMusicText;
	[SerializeField]
	private UILabel _LbSoundText;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		// A stored value of 0, or none saved, selects Vietnamese labels.
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			_LbBack.text = "trở về";
			_LbBGOption.text = "cài đặt";
			_LbDefault.text = "mặc định";
			_LbMusicOff.text = "tắt";
			_LbMusicOn.text = "bật";
			_LbSoundOn.text = "bật";
			_LbSoundOff.text = "tắt";
			_LbMusicText.text = "nhạc";
			_LbSoundText.text = "âm thanh";
		}else {
			_LbBack.text = "back";
			_LbBGOption.text = "setting";
			_LbDefault.text = "restore defaults";
			_LbMusicOff.text = "off";
			_LbMusicOn.text = "on";
			_LbSoundOn.text = "on";
			_LbSoundOff.text = "off";
			_LbMusicText.text = "music";
			_LbSoundText.text = "sound";
		}
	}

	/// <summary>
	/// Update this instance.
	/// Called once per frame
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Called when button back clicked.
	/// display option scene to title scene
	/// </summary>
	private void OnClickBtnBack () {
		_SoundButton.SoundClickButton ();
		_OptionScene.SetActive (false);
		_TitleScene.SetActive (true);
	}

	/// <summary>
	/// Called when button sound clicked.
	/// turn off or turn on sound background
	/// </summary>
	private void OnClickBtnSound () {
		_SoundButton.SoundClickButton ();
		// The current state is taken from whether an active object named BackgroundSound1 exists
		// in the scene, not from the saved value, so that object name and _BgSound1 must stay in
		// step.
		if (GameObject.Find ("BackgroundSound1")) {
			PlayerPrefEncryption.SetString ("0000000x5", "OFF");
			_BgSound1.SetActive (false);
			_TextSoundOn.SetActive (false);
			_TextSoundOff.SetActive (true);
			_BgSound2.SetActive (true);
		}else {
			PlayerPrefEncryption.SetString ("0000000x5", "ON");
			_BgSound1.SetActive (true);
			_TextSoundOn.SetActive (true);
			_TextSoundOff.SetActive (false);
			_BgSound2.SetActive (false);
		}
	}


	/// <summary>
	/// Called when button music clicked.
	/// Turn off or turn on background music
	/// </summary>
	private void OnClickBtnMusic () {
		_SoundButton.SoundClickButton ();
		// The current state is taken from whether an active object named BackgroundMusic1 exists,
		// so that object name and _BgMusic1 must stay in step.
		if (GameObject.Find ("BackgroundMusic1")) {
			PlayerPrefEncryption.SetString ("0000000x6", "OFF");
			_BgMusic1.SetActive (false);
			_TextMusicOn.SetActive (false);
			_TextMusicOff.SetActive (true);
			_BgMusic2.SetActive (true);
		}else {
			PlayerPrefEncryption.SetString ("0000000x6", "ON");
			_BgMusic1.SetActive (true);
			_TextMusicOn.SetActive (true);
			_TextMusicOff.SetActive (false);
			_BgMusic2.SetActive (false);
		}
	}

	/// <summary>
	/// Called when [click button default].
	/// Turn on sound
	/// </summary>
	private void OnClickBtnDefault () {
		// Restoring defaults writes "ON" for both music and sound, then shows the on state for
		// each.
		PlayerPrefEncryption.SetString ("0000000x6", "ON");
		PlayerPrefEncryption.SetString ("0000000x5", "ON");
		_SoundButton.SoundClickButton ();
		_BgSound1.SetActive (true);
		_BgSound2.SetActive (false);
		_TextSoundOn.SetActive (true);
		_TextSoundOff.SetActive (false);

		_BgMusic1.SetActive (true);
		_BgMusic2.SetActive (false);
		_TextMusicOn.SetActive (true);
		_TextMusicOff.SetActive (false);

	}
}
/*
*list function of option manager scene
*BtnBack
*BtnSound
*BtnMusic
*BtnDefault
*/

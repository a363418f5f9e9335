/*
 * Runs the game-mode panel. It localizes its labels, then either returns to the store panel that
 * opened it or records the chosen mode under 000000x13 and loads scene 1. GameOverManager later
 * reads that value to tell mission runs from classic ones.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameModeManager : MonoBehaviour
{
		[SerializeField]
		private GameObject _StoreScene;
		[SerializeField]
		private GameObject Camera3D;
		[SerializeField]
		private GameObject _CarScene;
		[SerializeField]
		private GameObject _ItemScene;
		[SerializeField]
		private GameObject _Loading;
		[SerializeField]
		private UILabel _LBBack;
		[SerializeField]
		private UILabel _LBBGMode;
		[SerializeField]
		private UILabel _LBMission;
		[SerializeField]
		private UILabel _LBClassic;
		[SerializeField]
		private SoundBackGround sound_BG;

		void Start ()
		{
		if(PlayerPrefs.GetInt("0000000x33")==0 )
		{
			_LBBack.text = "trở về";
			_LBBGMode.text = "chế độ chơi";
			_LBClassic.text = "cổ điển";
			_LBMission.text = "nhiệm vụ";
		}else
		{
			_LBBack.text = "back";
      _LBBGMode.text = "game mode";
      _LBClassic.text = "classic";
      _LBMission.text = "mission";
		}
		}

		private void OnClickBtnBack ()
		{
				SoundButton.sound.SoundClickButton ();
				// A value of 0, set by CarManager's Play button, returns to the car panel with the
				// 3D camera on. A value of 1 returns to the item panel without the camera and
				// resets the value to 0. Any other value leaves this panel open.
				if (_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom == 0) {
						Camera3D.SetActive (true);
						_StoreScene.SetActive (true);
						_CarScene.SetActive (true);
						_ItemScene.SetActive (false);
						gameObject.SetActive (false);
				}
		if (_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom == 1) {
			Camera3D.SetActive (false);
			_StoreScene.SetActive (true);
			_CarScene.SetActive (false);
      _ItemScene.SetActive(true);
			_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom = 0;
			gameObject.SetActive (false);
		}

		}

		void OnClickModeClassic ()
		{
				SoundButton.sound.SoundClickButton ();
				// The mode is written before the load so the next scene can read it; background
				// music is stopped and the loading panel is shown first.
				PlayerPrefs.SetString ("000000x13", "classic");
				sound_BG.SoundOffBG ();
				_Loading.SetActive (true);
				gameObject.SetActive (false);
				SceneManager.LoadScene (1);
		}

		void OnClickModeMission ()
		{
				SoundButton.sound.SoundClickButton ();
				PlayerPrefs.SetString ("000000x13", "mission");
				sound_BG.SoundOffBG ();
				_Loading.SetActive (true);

				gameObject.SetActive (false);
				SceneManager.LoadScene (1);
		}




}

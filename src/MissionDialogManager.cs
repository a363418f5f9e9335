/*
 * Sets up and drives a mission dialog. On Start it fills the labels from a stored preference flag
 * and from whether the game state is game over; after game over it also fills the description and
 * reward lines from the mission data entry for the current mission id. The play button either
 * resumes play or reloads the scene. The menu and store buttons play a click sound and fade to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.SceneManagement;

public class MissionDialogManager : MonoBehaviour
{
	[SerializeField] private GameManager gm;
    [SerializeField] private UILabel _LBstart,_LBmission,_Description, _Bonus;
    [SerializeField] private MissionManager missionManager;
	[SerializeField] private LevelManager LM;

	private void Start()
	{
        // GetInt returns 0 for an absent key, so a missing flag picks this branch, which reads the
        // "decriptionvn" text field instead of "decription".
        if (PlayerPrefs.GetInt("0000000x33")==0) {
            if (gm.gameState != GameState.GAMEOVER)//not game over
            {
                _LBstart.text="bắt đầu";
                _LBmission.text="nhiệm vụ "+ PlayerPrefs.GetInt("CHOSEMISSION");
            }
            else
            {
                _LBstart.text="tiếp theo";
                _LBmission.text="hoàn thành";
                _Description.text = missionManager.missionData[missionManager.missionId.ToString()]["decriptionvn"].str;
                // The reward is read as a number; the bonus entry is converted with ToString as it
                // stands.
                _Bonus.text = "Tặng "+ missionManager.missionData[missionManager.missionId.ToString()]["reward"].n.ToString() + " vàng " + missionManager.missionData[missionManager.missionId.ToString()]["bonus"].ToString() + " EXP";
            }
        }else{
            if (gm.gameState != GameState.GAMEOVER)//not game over
            {
                _LBstart.text="start";
                _LBmission.text="mission "+ PlayerPrefs.GetInt("CHOSEMISSION");
            }
            else
            {
                _LBstart.text="completed";
                _LBmission.text="new mission "+PlayerPrefs.GetInt("LevelInGame");
                _Description.text = missionManager.missionData[missionManager.missionId.ToString()]["decription"].str;
                // With reward 50 and bonus 10 this gives "bonus 50 coins 10 EXP".
                _Bonus.text = "bonus "+ missionManager.missionData[missionManager.missionId.ToString()]["reward"].n.ToString() + " coins " + missionManager.missionData[missionManager.missionId.ToString()]["bonus"].ToString() + " EXP";
            }
        }        
	}
    /// <summary>
    /// On play button event Star Game
    /// </summary>
    private void OnPlayBtn()
    {
        if (gm.gameState != GameState.GAMEOVER)//not game over
        {
            gm.gameState = GameState.WAITING;
            // Stores the moment waiting began, on the game manager.
            gm.waitTime = Time.time;
            this.gameObject.SetActive(false);
        }
        else//game over
        {
            // Reloads the currently loaded scene by name, fading out and in over FADE_TIME.
            AutoFade.LoadLevel(Application.loadedLevelName, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
        }
		// Runs in both branches, after the dialog is hidden or after the reload has been
		// requested.
		LM.showFirstLevel ();

    }
    /// <summary>
    /// Load view Main Menu
    /// </summary>
    private void ClickBtnMenu()
	{
		SoundButton.sound.SoundClickButton ();
		AutoFade.LoadLevel(0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}
    /// <summary>
    /// Load view Store
    /// </summary>
    private void ClickBtnStore()
    {
		SoundButton.sound.SoundClickButton ();
		AutoFade.LoadLevel(0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
        // The store button stores a "true" flag under this key as the fade to the first scene starts.
        PlayerPrefEncryption.SetString("000000x14", "true");
    }
}

/*
 * Runs the end-of-run screen. Start registers the instance in the static GameOver field, localizes
 * labels, and adds the run's statistics from CarControl to saved totals and to MissionPusher. It
 * fills in mission details when the mode saved under 000000x13 is "mission", and shows the
 * double-gold button only when a Unity ad is ready. The buttons reload the race scene, step to the
 * next mission, fade to the menu or store scenes, start the rewarded ad, or buy a repair through
 * Purchaser.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameOverManager : MonoBehaviour {

    public static GameOverManager GameOver;

    [SerializeField]
    public GameObject _GameOverScene;

    [SerializeField]
    public CarControl carControl;
    public UILabel _YourScore;
    public UILabel _BestScore;
    public UILabel _Coin;
    public UILabel _Point;
    public UILabel _NearMiss;

    [SerializeField]
    public GameObject _PopUpPrepair;
    [SerializeField]
    private GameObject _PopUpConfirmPrepair;
    [SerializeField]
    private GameObject _ShopScene;

    [SerializeField]
    private UILabel _LableTextCoin;
    [SerializeField]
    public UILabel _LbGameOverText;
    [SerializeField]
    private UILabel _LbYourScoreText;
    [SerializeField]
    private UILabel _LbTimeText;
    [SerializeField]
    private UILabel _LbCoinText;
    [SerializeField]
    private UILabel _LbNearMissText;
    [SerializeField]
    private UILabel _LbPointText;
    [SerializeField]
    private UILabel _LbRepairGO;
    [SerializeField]
    private UILabel _LbMission;

    [SerializeField]
    private UILabel _LbRepaiICP;
    [SerializeField]
    private UILabel _LbBtnBuyMIP;
    [SerializeField]
    private UILabel _LbTextDialogMIP;
    [SerializeField]
    private UILabel _LbBtnBuyGO;
    [SerializeField]
    private UILabel _LbTextDialogGO;
    [SerializeField]
    private UILabel _LbBtnYesRepair;
    [SerializeField]
    private UILabel _LbBtnNoRepair;
    [SerializeField]
    private UILabel _LbTextRepair1;
    [SerializeField]
    private UILabel _LbTextRepair2;
    [SerializeField]
    private UILabel _LbTextHeart;
    [SerializeField]
    private AndroidSMS androidSMS;
    [SerializeField]
    private GameObject dialogSMS;
    public Purchaser Purchaser;
    public LevelManager LM;
    [SerializeField]
    private GameObject lvlUp;

    public UILabel isSuccessLabel;
    public UILabel missionName;
    public UILabel missionDes;
    public MissionManager mm;

    public UILabel restartLb;
    public UILabel homeLb;
    public UILabel x2GoldLb;
    public UILabel nextLb;
    public GameObject x2Btn;

    public GameObject missionInfor;
	public int Heart = 3;

    void Start(){
		PlayerPrefEncryption.SetString("0000000x31","None");

		GameOver = this;
		if(PlayerPrefs.GetInt("0000000x33")==0)
		{
      _LbCoinText.text ="vàng";
			_LbTimeText.text ="thời gian";
			_LbYourScoreText.text ="điểm của bạn";
			_LbNearMissText.text ="tạt đầu xe";
			_LbPointText.text ="điểm của bạn";
			restartLb.text = "Chơi lại";
			homeLb.text = "Home";
			nextLb.text = "Tiếp tục";
			x2GoldLb.text = "X2 Vàng";
		}else
		{
      _LbCoinText.text ="coin";
			_LbTimeText.text ="time";
			_LbYourScoreText.text ="your point";
			_LbNearMissText.text ="near miss";
			_LbPointText.text ="your point";
			restartLb.text = "Restart";
			homeLb.text = "Home";
			nextLb.text = "Next";
			x2GoldLb.text = "X2 Gold";
		}
        LM.checkAch();
      // Adds this run's passed cars to the saved total.
      PlayerPrefs.SetInt("000000x69", PlayerPrefs.GetInt("000000x69") + carControl.numberPassingCar);
      // Race time is truncated to a whole number before it is added, so 95.8 adds 95. The next
      // line counts one more finished run under 000000x75.
      PlayerPrefs.SetInt("000000x73", PlayerPrefs.GetInt("000000x73") + (int)carControl.timeRace);

      PlayerPrefs.SetInt("000000x75",PlayerPrefs.GetInt("000000x75") + 1);
      // MissionPusher.ins receives the same run figures; timeOnRoad is truncated to an int for
      // addOncomingLane, and one race is added.
      MissionPusher.ins.addNearMiss(carControl.nearmiss);
      MissionPusher.ins.addPassCar(carControl.numberPassingCar);
      MissionPusher.ins.addOncomingLane((int)carControl.timeOnRoad);
      MissionPusher.ins.addRaceKm(carControl.km);
      MissionPusher.ins.addRaceTime(1);

      Debug.Log(PlayerPrefs.GetString("000000x13"));
      if(PlayerPrefs.GetString("000000x13").Equals("mission")){
        missionInfor.SetActive (true);
        int lastLVL = PlayerPrefs.GetInt("LASTLVLL");
        // The level-up popup appears only when the saved level under 000000x82 exceeds LASTLVLL,
        // which is then raised to match. With LASTLVLL at 3 and a level of 4, it shows once, and
        // the next game over at level 4 does not show it.
        if(lastLVL < PlayerPrefs.GetInt("000000x82")){
          lvlUp.SetActive(true);
          lastLVL = PlayerPrefs.GetInt("000000x82");
          PlayerPrefs.SetInt("LASTLVLL",lastLVL);
        }
        // Mission text is looked up by the current mission id as a string, using the namevn and
        // decriptionvn fields for the Vietnamese setting.
        if(PlayerPrefs.GetInt("0000000x33")==0){
          missionName.text = mm.missionData[mm.missionId.ToString()]["namevn"].str;
          missionDes.text = mm.missionData[mm.missionId.ToString()]["decriptionvn"].str;
        }else{
          missionName.text = mm.missionData[mm.missionId.ToString()]["name"].str;
          missionDes.text = mm.missionData[mm.missionId.ToString()]["decription"].str;
        }
      }
      else
        missionInfor.SetActive(false);
      // The double-gold button is shown only if an ad is ready when this screen starts.
      if (Advertisement.IsReady()) {
        x2Btn.SetActive(true);
      }
      else {
        x2Btn.SetActive(false);
      }
    }

    /// <summary>
    /// Time.timeScale is global and survives scene loads, so it is reset to 1 before scene 2 is
    /// reloaded.
    /// </summary>
    void ClickBtnReplay()
    {
        Time.timeScale = 1;
        Application.LoadLevel(2);
        _GameOverScene.SetActive(false);
    }
    /// <summary>
    /// Advances the chosen mission by one, for example from 5 to 6, then reloads scene 2 at normal
    /// speed.
    /// </summary>
    public void clickNextLvl() {
      PlayerPrefs.SetInt("CHOSEMISSION",PlayerPrefs.GetInt("CHOSEMISSION")+1);
      Time.timeScale = 1;
      Application.LoadLevel(2);
      _GameOverScene.SetActive(false);
    }

    void ClickBtnMenu()
    {
        AutoFade.LoadLevel(1, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
        _GameOverScene.SetActive(false);
		PlayerPrefEncryption.SetString("000000x20","true");
    }
    void ClickBtnStore()
    {
        Time.timeScale = 1;
        AutoFade.LoadLevel(0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		PlayerPrefEncryption.SetString("000000x14","true");
    }
    public void ClickBtnX2Gold()
    {
        UnityAdsExample.UnityAds.ShowRewardedAd();
        // This run's coins are added again once the ad has finished (UnityAdsExample, 66).
        UnityAdsExample.UnityAds.idReward = 66;
        // The button is hidden right after the ad starts, so the reward cannot be requested twice
        // from this screen.
        x2Btn.SetActive(false);

    }

    void ClickBtnClosePrePair()
    {
        _PopUpPrepair.SetActive(false);
    }
  /// <summary>
  /// Starts the repair purchase and closes the popup at once, without waiting for the purchase
  /// result.
  /// </summary>
  void ClickBtnBuyPrePair() {
    Purchaser.BuyConsumable7();
    _PopUpPrepair.SetActive(false);
  }

void DestroyAdmob(){
	if(PlayerPrefEncryption.GetString("000000x19").Equals("true")){
  }
}
}

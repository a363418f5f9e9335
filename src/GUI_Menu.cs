/*
 * Drives a game's main menu: Start seeds first-run PlayerPrefs values and a default mission table,
 * then shows the current mission, restores the last chosen car and paint, and fills the level
 * progress bar. The car and paint pickers share NumberCarChoose and NumberPaintChoose with the
 * CarData, PaintData, ColorCar and CarListData components, and every change of car refreshes the
 * upgrade buttons through setUpgradeBtn. Upgrades read a car's stats before and after CarListData
 * saves the change, so the upgrade popup can show both. Popup windows open by activation and close
 * by playing their scale tween in reverse before being deactivated. The screens Man1 to Man4 form
 * a step-by-step flow whose end hides the menu and loads scene build index 2 asynchronously.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// A MonoBehaviour whose Start must run before other code uses the static GUI reference, since that
/// is the only place GUI is assigned.
/// </summary>
public class GUI_Menu : MonoBehaviour
{
	
	/// <summary>
	/// Man1 to Man4 are the successive menu screens; each navigation button deactivates one and
	/// activates its neighbour.
	/// </summary>
	public GameObject Man1;
	public GameObject Man2;
	public GameObject Man3;
	public GameObject Man4;
	public GameObject IconGO;
	
	public GameObject TabUpdate;
	public GameObject TabColorCar;
	public GameObject[] CarList;
	/// <summary>
	/// Index into both CarList and CarListData.CAR_LIST.carList, so the two lists must hold the
	/// same cars in the same order.
	/// </summary>
	public int NumberCarChoose = 0;
	/// <summary>
	/// Paint index for the current car; it comes from the ColorCar component or from the saved
	/// ACTIVEPAINT key of that car.
	/// </summary>
	public int NumberPaintChoose = 0;
	
	public UICenterOnChild UICenter2;
	public UIGrid grid2;
	
	public UICenterOnChild UICenter;
	public UIGrid grid;
	
	/// <summary>
	/// Set to this instance at the end of Start's mission setup and never cleared here.
	/// </summary>
	public static GUI_Menu GUI;
	
	public UISprite UpdateSpeedSprite;
	public UISprite UpdatePowerSprite;
	public UISprite UpdateBrakeSprite;
	
	/// <summary>
	/// The *Max sliders show a stat's upgrade ceiling and the *View sliders its current value;
	/// Update moves each one toward its target a little every frame.
	/// </summary>
	public UISlider SpeedSliderMax;
	public UISlider PowerSliderMax;
	public UISlider BrakeSliderMax;
	
	public UISlider SpeedSliderView;
	public UISlider PowerSliderView;
	public UISlider BrakeSliderView;
	
	public GameObject GiftWindow;
	public TweenScale GiftWindowScale;
	
	public GameObject VQWindow;
	public TweenScale VQWindowScale;
	
	public GameObject ProfileWindow;
	public TweenScale ProfileWindowScale;
	
	public GameObject SettingWindow;
	public TweenScale SettingWindowScale;
	
	public GameObject StoreWindow;
	public TweenScale StoreWindowScale;
	
	public GameObject CarListScroll;
	public GameObject ColorListScroll;
	
	public TweenPosition TweenFree2Way;
	public GameObject CareerChoose;
	public TweenScale ScaleCareer;
	public UILabel LabelCareer;
	public GameObject FreeModeChoose;
	public TweenScale ScaleFreeMode;
	public UILabel LabelFreeMode;
	public UISprite IconMode;
	public TweenScale TweenIconMode;
	public UILabel HightScoreLabelMode;
	public UILabel LabelIconMode;
	
	public TweenPosition TweenHightScore;
	
	public UISprite IconCarSprite;
	
	/// <summary>
	/// PointLevel holds one selection marker per mission and PointLevelLock one lock overlay per
	/// mission, both indexed by mission number minus one.
	/// </summary>
	public GameObject[] PointLevel;
	public GameObject[] PointLevelLock;
	/// <summary>
	/// One-based mission number; 1 selects PointLevel[0].
	/// </summary>
	public int ChooseLevel;
	
	/// <summary>
	/// Static, so it keeps its value across menu scene reloads; while it is true checkDailyGift
	/// never shows the gift.
	/// </summary>
	public static bool getedDG = false;
	
	/// <summary>
	/// The marker of the mission currently selected; ChoosePointLevel hides it before showing the
	/// new one, so only one marker is active.
	/// </summary>
	public GameObject GOChoose;
	
	public UILabel MissionLabelNum;
	public UILabel MissionLabelName;
	public UILabel MissionBonusLabel;
	public UILabel MissionGoldLabel;
	public UILabel MissionDescriptionLabel;
	
	public UISprite PlayBTNSprite;
	public BoxCollider PlayBTNCollider;
	
	[HideInInspector]
	public JSONObject missionData;
    public GameObject popupUpgrade;
    public GameObject next;
    public GameObject notEnoughtGold;

    public GameObject saleWindow;
    public TweenScale saleTween;
    
    public GameObject levelUpPopup;

    public GameObject specialOffer;

    /// <summary>
    /// Static; while it is true checkShownOffer skips the special offer and goes to the daily gift
    /// check instead.
    /// </summary>
    public static bool isShownOffer = false;

	private bool loadedLasteCar;

	void Start ()
    {
		// FIRSTTIMEPLAY is written right after, so this block runs only once per stored profile
		// and picks the label language from the device language.
		if (!PlayerPrefs.HasKey("FIRSTTIMEPLAY"))
        {
			if(Application.systemLanguage == SystemLanguage.Vietnamese)
            {
				// The value stored here is later compared with 0 to choose the Vietnamese labels;
				// any other value gives English.
				PlayerPrefs.SetInt("0000000x33",0);
			}
			else
            {
				PlayerPrefs.SetInt("0000000x33",1);
			}
			
            PlayerPrefs.SetString("FIRSTTIMEPLAY","no");
		}
		
        // Runs before the rest of Start, so the offer or daily gift popup is decided before the
        // mission labels are filled.
        checkShownOffer();

		// ChooseLevel is never written again in this class, so this block runs once and seeds the
		// road mode, level and default mission table.
		if(!PlayerPrefs.HasKey("ChooseLevel"))
		{
			PlayerPrefs.SetInt("OneRoad",0);
			
			
			PlayerPrefs.SetInt("LevelInGame",1);
			
			
			PlayerPrefs.SetInt("ChooseLevel",1);
			
			PlayerPrefs.Save();
			
			// Mission table as JSON keyed "1" to "25"; each entry holds English and Vietnamese
			// names and descriptions, a value, a reward, a bonus, an achieved flag and a level. It
			// is stored through PlayerPrefEncryption rather than plain PlayerPrefs.
			PlayerPrefEncryption.SetString("000000x16",
@"{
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
	}");
		}

		// When the string key is empty the three values are seeded together; otherwise the string
		// key is refreshed from the current integer value, so on every later launch it equals that
		// integer's text.
		if (PlayerPrefEncryption.GetString ("000000x12").Equals (string.Empty)) {
			PlayerPrefEncryption.SetString ("000000x7", "yes");
			PlayerPrefEncryption.SetString ("000000x12", "0");
			PlayerPrefEncryption.SetInt ("0000000x0", 0);
		} else {
			PlayerPrefEncryption.SetString ("000000x12", PlayerPrefEncryption.GetInt ("0000000x0").ToString());
		}
		
		// The same default table is passed as the fallback, so missionData is built from it
		// whenever the encrypted key cannot be read.
		missionData = new JSONObject(PlayerPrefEncryption.GetString("000000x16",
@"{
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
	}"), false);
		
        // MAXMISSION starts at 1, so a new profile shows mission 1 and unlocks only the first
        // point.
        if (!PlayerPrefs.HasKey("MAXMISSION"))
        {
		    PlayerPrefs.SetInt("MAXMISSION",1);
        }
		// The menu opens on the highest mission reached, not on the last one chosen.
		ChooseLevel = PlayerPrefs.GetInt("MAXMISSION");
		
		if (PlayerPrefs.GetInt("0000000x33")==0)
        {
			MissionLabelNum.text = "NHIỆM VỤ " + ChooseLevel + ":";
			MissionLabelName.text = missionData[ChooseLevel.ToString()]["namevn"].str;
			// The description goes through ToString, which keeps the JSON quotes around the text,
			// so Trim removes them; the name uses .str, which has no quotes.
			MissionDescriptionLabel.text = missionData[ChooseLevel.ToString()]["decriptionvn"].ToString().Trim(new char[]{'"'});
        }
        else
        {
			MissionLabelNum.text = "MISSION " + ChooseLevel + ":";
			MissionLabelName.text = missionData[ChooseLevel.ToString()]["name"].str;
			MissionDescriptionLabel.text = missionData[ChooseLevel.ToString()]["decription"].ToString().Trim(new char[]{'"'});
		}
		// reward and bonus are numbers, so ToString gives the digits without quotes.
		MissionGoldLabel.text = missionData[ChooseLevel.ToString()]["reward"].ToString();
		MissionBonusLabel.text = missionData[ChooseLevel.ToString()]["bonus"].ToString();
		
		// ChooseLevel must lie between 1 and PointLevel.Length or the indexing here throws.
		GOChoose = PointLevel[ChooseLevel-1];
		PointLevel[ChooseLevel-1].SetActive(true);
		// Hides the lock on every mission up to the highest reached; with MAXMISSION 3, locks 0, 1
		// and 2 are hidden and the rest stay visible.
		for(int i = 0 ;i<ChooseLevel;i++)
		{
			PointLevelLock[i].SetActive(false);
		}
		// CHOSEMISSION is the mission number stored for later reads; ChoosePointLevel overwrites
		// it whenever another point is picked.
		PlayerPrefs.SetInt("CHOSEMISSION",ChooseLevel);
		
		GUI = this;
		// Shows the car at the inspector's NumberCarChoose; loadLastCar below then hides every car
		// and shows the saved one.
		CarList[NumberCarChoose].SetActive(true);
		
		// setUpgradeBtn runs here with NumberCarChoose as set in the inspector, because
		// loadLastCar only changes that index afterwards.
		setUpgradeBtn();
		
		firstedTab = false;
		
		loadLastCar();
		
		setLevelBar();
		
		// The two-way lock is hidden once the stored level index is 2 or more; otherwise its label
		// is written in the chosen language.
		if (PlayerPrefs.GetInt("000000x82") >= 2)
        {
			_Lock2Chieu.SetActive(false);
        }
        else
        {
			if (PlayerPrefs.GetInt("0000000x33")==0)
				_Lock2Chieu.GetComponentInChildren<UILabel>().text = "YÊU CẦU CẤP ĐỘ 2";
            else
                _Lock2Chieu.GetComponentInChildren<UILabel>().text = "REQUIRES LEVEL 2";
		}
	}
	
	/// <summary>
	/// Shows the daily gift at most once per calendar day: the date is saved only when the gift is
	/// shown, so while getedDG is true the day is not recorded and the check repeats on the next
	/// call.
	/// </summary>
	public void checkDailyGift()
    {
		string lastDate = PlayerPrefs.GetString("LASTDATEDG");
		
		// The day, month and year are joined with separators, so that 1/11/2020 and 11/1/2020 give
		// different strings.
		string date = System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Year.ToString();
		// An empty lastDate means no gift has been recorded yet, so the first check always counts
		// as a new day.
		if (lastDate.Equals(string.Empty) || (!lastDate.Equals(date)))
        {
			if (!getedDG)
            {
				this.dailyGift.SetActive(true);
				PlayerPrefs.SetString("LASTDATEDG", date);
			}
		}
	}
	
	/// <summary>
	/// Fills the level bars from the achievements of the current level: each of ACH1, ACH2 and ACH3
	/// that isDone adds one third, so two done gives 2/3 ≈ 0.667.
	/// </summary>
	public void setLevelBar()
    {
		// Seeds level index 0, which shows as "LEVEL 1" since the labels add one.
		if (!PlayerPrefs.HasKey("000000x82"))
        {
			PlayerPrefs.SetInt("000000x82",0);
		}
		int indexSetLevel = PlayerPrefs.GetInt("000000x82");
		
		LevelData[] dataLevel;
		// Seeds the level data once from LevelDataDefine's defaults, serialised with LitJson;
		// after that the stored JSON is read back on every call.
		if (!PlayerPrefs.HasKey("000000x78"))
        {
			LevelDataDefine levelDataDefine = new LevelDataDefine();
			PlayerPrefs.SetString("000000x78",JsonMapper.ToJson(levelDataDefine.DEFAULTLEVELDATA()));
		}
		// The stored index must be below the length of this array or the achievement reads throw.
		dataLevel = JsonMapper.ToObject<LevelData[]>(PlayerPrefs.GetString("000000x78"));
		
		levelLabel.text = "LEVEL " + (indexSetLevel+1).ToString();
		levelLabelOnP.text = "LEVEL " + (indexSetLevel+1).ToString();
		
		// progressCur is a float so that dividing by 3 gives a fraction and not an integer result
		// of 0.
		float progressCur = 0;
		if(dataLevel[indexSetLevel].ACH1.isDone())
			progressCur += 1;
		if(dataLevel[indexSetLevel].ACH2.isDone())
			progressCur += 1;
		if(dataLevel[indexSetLevel].ACH3.isDone())
			progressCur += 1;
		
		// Both bars get the same fraction: the sprite through fillAmount and the slider through
		// value.
		levelBar.fillAmount = progressCur/3;
		levelBarOnP.value = progressCur/3;
	}

    public GUI_Menu ()
    {

    }

	/// <summary>
	/// levelBar and levelLabel are the bar and label on the main menu; the *OnP pair is a second
	/// copy that setLevelBar keeps in step.
	/// </summary>
	[SerializeField]
	private UISprite levelBar;
	[SerializeField]
	private UILabel levelLabel;
	
	[SerializeField]
	private UISlider levelBarOnP;
	[SerializeField]
	private UILabel levelLabelOnP;

	
	/// <summary>
	/// OneRoad 0 selects one-way and 1 selects two-way; the two sprites are toggled so that only
	/// the chosen mode is highlighted.
	/// </summary>
	public void ChooseOneRoad()
	{
		PlayerPrefs.SetInt("OneRoad",0);
		_Choose1Chieu.enabled = true;
		_Choose2Chieu.enabled = false;
	}

	public void ChooseTwoRoad()
	{
		PlayerPrefs.SetInt("OneRoad",1);
		_Choose1Chieu.enabled = false;
		_Choose2Chieu.enabled = true;
	}
	
	/// <summary>
	/// Lock overlay on the two-way choice; Start hides it or writes the level needed into its child
	/// label.
	/// </summary>
	[SerializeField]
	private GameObject _Lock2Chieu;
	
	[SerializeField]
	private UISprite _Choose1Chieu;
	[SerializeField]
	private UISprite _Choose2Chieu;

	[SerializeField]
	private GameObject dailyGift;

    /// <summary>
    /// Does nothing until FINISHTUT is 1; after that it shows either the special offer or the daily
    /// gift check, never both in the same call.
    /// </summary>
    private void checkShownOffer()
    {
        if (PlayerPrefs.GetInt("FINISHTUT") == 1)
        {
            // The offer needs three things at once: the stored flag at 0, a "rewardedVideo" ad
            // ready to play in Unity Ads, and the static isShownOffer false.
            if (PlayerPrefs.GetInt("000000x77") == 0 && Advertisement.IsReady("rewardedVideo") && !isShownOffer)
            {
                specialOffer.SetActive(true);
            }
            else
            {
                this.checkDailyGift();
            }
        }
    }

    [SerializeField]
    private GameObject LoadingGame;
    
    public void closeLevelUpPop()
    {
        levelUpPopup.SetActive(false);
    }

	void Update ()
    {
		if (Input.GetKeyDown(KeyCode.R))
		{
			PlayerPrefs.DeleteAll();
		}
		if(Input.GetKeyDown(KeyCode.B))
		{
			Debug.Log(CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f + "  " + CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f);
		}
		
		// Steps the speed ceiling slider by 0.01 per frame toward UpdateMaxSpeed/10 and clamps it,
		// so it lands exactly on the target; UpdateMaxSpeed 7 gives a target of 0.7, and from
		// 0.695 the step to 0.705 is clamped back to 0.7.
		if(SpeedSliderMax.value < CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f)
		{
			SpeedSliderMax.value += 0.01f;
			if(SpeedSliderMax.value > CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f)
			{
				SpeedSliderMax.value = CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f;
			}
		}
		else
		{
			if(SpeedSliderMax.value > CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f)
			{
				SpeedSliderMax.value -= 0.01f;
				if(SpeedSliderMax.value < CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f)
				{
					SpeedSliderMax.value = CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed/10f;
				}
			}
		}
		
		// Same stepping and clamping for the current speed slider, with inCreaseSpeed/10 as its
		// target.
		if(SpeedSliderView.value < CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f)
		{
			SpeedSliderView.value += 0.01f;
			if(SpeedSliderView.value > CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f)
			{
				SpeedSliderView.value = CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f;
			}
		}
		else
		{
			if(SpeedSliderView.value > CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f)
			{
				SpeedSliderView.value -= 0.01f;
				if(SpeedSliderView.value < CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f)
				{
					SpeedSliderView.value = CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed/10f;
				}
			}
		}
		
		// The power and brake sliders have no clamp: they step by 0.01 (0.1 in stat units) only
		// while slider*10 is more than 0.1 away from the stat, so they stop within about 0.1 of
		// it. For a stat of 5, a slider at 0.48 steps to 0.49 and then stops.
		if(PowerSliderMax.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxPower < -0.1f)
		{
			PowerSliderMax.value +=0.01f;
		}
		else
		{
			if(PowerSliderMax.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxPower > 0.1f)
			{
				PowerSliderMax.value -=0.01f;
			}
		}
		
		// The current power bar follows the car's maxSpeed field, the same field that UpdatePower
		// and setUpgradeBtn compare with UpdateMaxPower.
		if(PowerSliderView.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].maxSpeed < -0.1f)
		{
			PowerSliderView.value +=0.01f;
		}
		else
		{
			if(PowerSliderView.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].maxSpeed > 0.1f)
			{
				PowerSliderView.value -=0.01f;
			}
		}
		
		if(BrakeSliderMax.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxBrake < -0.1f)
		{
			BrakeSliderMax.value +=0.01f;
		}
		else
		{
			if(BrakeSliderMax.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxBrake > 0.1f)
			{
				BrakeSliderMax.value -=0.01f;
			}
		}
		
		if(BrakeSliderView.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].brake < -0.1f)
		{
			BrakeSliderView.value +=0.01f;
		}
		else
		{
			if(BrakeSliderView.value * 10 - CarListData.CAR_LIST.carList[NumberCarChoose].brake > 0.1f)
			{
				BrakeSliderView.value -=0.01f;
			}
		}
	}
	
	/// <summary>
	/// Centers the car scroll view on the grid child at index, which must be within the grid's
	/// child list.
	/// </summary>
	public void UpdateScrollView(int index)
	{
		List<Transform> list = grid.GetChildList();  
	    UICenter.CenterOn(list[index].transform);  
	}
	
	/// <summary>
	/// Same centering for the colour scroll view, with a colour index.
	/// </summary>
	public void UpdateColorScrollView(int index)
	{
		List<Transform> list = grid2.GetChildList();  
	    UICenter2.CenterOn(list[index].transform);  
	}
	
	/// <summary>
	/// Called with the clicked level point; its GameObject name must parse as an integer mission
	/// number, or int.Parse throws before any state changes beyond the marker swap.
	/// </summary>
	public void ChoosePointLevel(GameObject Choose)
	{
		// Picking a level point also switches the stored play mode to "mission", which NextToMap4
		// reads.
		PlayerPrefs.SetString("000000x13", "mission");
		
		GOChoose.SetActive(false);
		GOChoose = Choose;
		GOChoose.SetActive(true);
		ChooseLevel =int.Parse(Choose.name);
		
		PlayerPrefs.SetInt("CHOSEMISSION",ChooseLevel);
		
		if (PlayerPrefs.GetInt("0000000x33")==0)
        {
			MissionLabelNum.text = "NHIỆM VỤ " + ChooseLevel + ":";
			MissionLabelName.text = missionData[ChooseLevel.ToString()]["namevn"].str;
			MissionDescriptionLabel.text = missionData[ChooseLevel.ToString()]["decriptionvn"].ToString().Trim(new char[]{'"'});
        }
        else
        {
			MissionLabelNum.text = "MISSION " + ChooseLevel + ":";
			MissionLabelName.text = missionData[ChooseLevel.ToString()]["name"].str;
			MissionDescriptionLabel.text = missionData[ChooseLevel.ToString()]["decription"].ToString().Trim(new char[]{'"'});
        }
		MissionGoldLabel.text = missionData[ChooseLevel.ToString()]["reward"].ToString();
		MissionBonusLabel.text = missionData[ChooseLevel.ToString()]["bonus"].ToString();
		
		// A mission above the highest reached can be viewed but not played: the play button fades
		// to alpha 30/255 ≈ 0.12 and its collider is turned off.
		if (ChooseLevel > PlayerPrefs.GetInt("MAXMISSION"))
        {
			PlayBTNSprite.color = new Color(1, 1, 1, (30f/255f));
			PlayBTNCollider.enabled = false;
        }
        else
        {
			PlayBTNSprite.color = new Color(1, 1, 1, 1);
			PlayBTNCollider.enabled = true;
		}
	}
	
	public void ShowGiftWindow()
	{
		this.GiftWindow.SetActive(true);
	}
	
	public void ShowVQWindow()
	{
		VQWindow.SetActive(true);
	}
	
	public void ShowProfileWindow()
	{
		this.ProfileWindow.SetActive(true);
	}
	
	public void ShowSettingWindow()
	{
		this.SettingWindow.SetActive(true);
	}
	
	public void ShowStoreWindow () {
		StoreWindow.SetActive(true);
	}
	
	public void CloseGiftWindow()
	{
		// Closing runs as a coroutine so the reverse scale tween can finish before the window is
		// deactivated.
		StartCoroutine(CloseGW());
	}

    public void showSaleWindow()
    {
        saleWindow.SetActive(true);
    }

    /// <summary>
    /// Reverses the sale tween and deactivates the window only after the tween's duration, so the
    /// shrink animation stays visible.
    /// </summary>
    private IEnumerator closeSW()
    {
        saleTween.PlayReverse();

        yield return new WaitForSeconds(saleTween.duration);
        saleWindow.SetActive(false);
    }

    public void callCloseSW()
    {
        StartCoroutine(closeSW());
    }
	
	IEnumerator CloseGW()
	{
		GiftWindowScale.PlayReverse();
		yield return new WaitForSeconds(GiftWindowScale.duration);
        
		this.GiftWindow.SetActive(false);
	}
	
	public void CloseVQWindow()
	{
		StartCoroutine(CloseVQ());
	}
	
	IEnumerator CloseVQ()
	{
		VQWindowScale.PlayReverse();
		yield return new WaitForSeconds(VQWindowScale.duration);

		VQWindow.SetActive(false);
	}
	
	public void CloseProfileWindow()
	{
		StartCoroutine(CloseProW());
	}
	
	IEnumerator CloseProW()
	{
		ProfileWindowScale.PlayReverse();
		yield return new WaitForSeconds(ProfileWindowScale.duration);

		this.ProfileWindow.SetActive(false);
	}
	
	public void CloseSettingWindow()
	{
		StartCoroutine(CloseSW());
	}
	
	IEnumerator CloseSW()
	{
		SettingWindowScale.PlayReverse();
		yield return new WaitForSeconds(SettingWindowScale.duration);

		this.SettingWindow.SetActive(false);
	}
	
	/// <summary>
	/// The depth is reset to 0 at once, while the store window itself closes only after its tween
	/// ends.
	/// </summary>
	public void CloseStoreWindow () {
		StartCoroutine(CloseStoreW());
        
		TopUIManager.ins.setDepth(0);
	}
	
	IEnumerator CloseStoreW () {
		StoreWindowScale.PlayReverse();
		yield return new WaitForSeconds(StoreWindowScale.duration);
		
		StoreWindow.SetActive(false);
	}

    /// <summary>
    /// Reads the chosen car's stored speed, power and brake floats (keys are the car index followed
    /// by "speed", "power" or "brake"), scales them by 10 and truncates them; 0.75 becomes 7. isOld
    /// picks the popup's old or new fields.
    /// </summary>
    private void getValue(bool isOld)
    {
        PopupUpgrade popupStat = popupUpgrade.GetComponent<PopupUpgrade>();
        if (isOld)
        {
            popupStat.oldSpeed = (int)(PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"speed")*10);
            popupStat.oldPower = (int)((PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"power"))*10);
            popupStat.oldBrake = (int)(PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"brake")*10);
        }
        else
        {
            popupStat.newSpeed = (int)(PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"speed")*10);
            popupStat.newPower = (int)((PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"power"))*10);
            popupStat.newBrake = (int)(PlayerPrefs.GetFloat(NumberCarChoose.ToString()+"brake")*10);
        }
    }

    /// <summary>
    /// An upgrade needs the stored value under the key to be at least 300; the same 300 is then
    /// passed as -300 to TopUIManager.ins.setB. Otherwise the not-enough-gold popup opens.
    /// </summary>
    public void UpdateSpeed()
    {
		if (PlayerPrefs.GetInt("0000000x34") >= 300)
        {
            // If the tutorial is running it is advanced first, so the tutorial step completes on
            // this press.
            if (NewTutorial.ins != null && NewTutorial.ins.tuting)
            {
                NewTutorial.ins.onOk();
            }

            // The stats are read before and after SaveChangeData, so the popup can show old and
            // new values; type 1 is speed, 2 is power and 3 is brake.
            getValue(true);
			CarListData.CAR_LIST.SaveChangeData (NumberCarChoose,1);
            getValue(false);

            popupUpgrade.SetActive(true);
			
            // Once the current value reaches the ceiling the button is greyed to alpha 0.5 and its
            // collider is turned off, so no further upgrade can be started.
            if(CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed >= 0)
            {
				UpdateSpeedSprite.alpha = 0.5f;
				UpdateSpeedSprite.GetComponent<BoxCollider>().enabled = false;
			}
			
			TopUIManager.ins.setB(-300);
		}
        else
        {
			notEnoughtGold.SetActive(true);
		}
	}
	
    /// <summary>
    /// Same flow as UpdateSpeed for power, without the tutorial step; the ceiling check compares
    /// maxSpeed with UpdateMaxPower.
    /// </summary>
    public void UpdatePower()
    {
		if (PlayerPrefs.GetInt("0000000x34") >= 300)
        {
            getValue(true);
			CarListData.CAR_LIST.SaveChangeData(NumberCarChoose,2);
            getValue(false);

            popupUpgrade.SetActive(true);

			if(CarListData.CAR_LIST.carList[NumberCarChoose].maxSpeed - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxPower >= 0)
            {
				UpdatePowerSprite.alpha = 0.5f;
				UpdatePowerSprite.GetComponent<BoxCollider>().enabled = false;
			}
			
			TopUIManager.ins.setB(-300);
		}
        else
        {
			notEnoughtGold.SetActive(true);
		}
	}
	
    /// <summary>
    /// Same flow for brake, greying the brake button once brake reaches UpdateMaxBrake.
    /// </summary>
    public void UpdateBrake()
    {
		if (PlayerPrefs.GetInt("0000000x34") >= 300)
        {
            getValue(true);
			CarListData.CAR_LIST.SaveChangeData(NumberCarChoose,3);
            getValue(false);

            popupUpgrade.SetActive(true);
			
			if(CarListData.CAR_LIST.carList[NumberCarChoose].brake - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxBrake >= 0)
            {
				UpdateBrakeSprite.alpha = 0.5f;
				UpdateBrakeSprite.GetComponent<BoxCollider>().enabled = false;
			}
			
			TopUIManager.ins.setB(-300);
		}
        else
        {
			notEnoughtGold.SetActive(true);
		}
	}
	
	/// <summary>
	/// On the upgrade tab this steps to the next car with wraparound; on the paint tab it steps the
	/// current car's colour.
	/// </summary>
	public void NextCarBtn()
    {
		if (TabUpdate.activeInHierarchy)
        {
			CarList[NumberCarChoose].SetActive(false);
			// With 4 cars, index 3 wraps to 0; either branch hides all cars and then shows only
			// the new one.
			if(NumberCarChoose == CarList.Length-1)
            {
				NumberCarChoose = 0;
				for(int i=0;i<CarList.Length;i++)
                {
					CarList[i].SetActive(false);
				}
				
				CarList[NumberCarChoose].SetActive(true);
			}
            else
            {
				NumberCarChoose++;
				for(int i=0;i<CarList.Length;i++)
                {
					CarList[i].SetActive(false);
				}
				
				CarList[NumberCarChoose].SetActive(true);
			}
			
			// Each car keeps its own saved paint under "ACTIVEPAINT" plus its index, so switching
			// cars restores that car's colour.
			int num = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
			Debug.Log(num);
			CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(num);
			UpdateScrollView(NumberCarChoose);
			
			// The upgrade buttons are recomputed because the ceilings and ownership change with
			// the car.
			setUpgradeBtn();
			
			gameObject.GetComponent<CarData>().onChangeCar(NumberCarChoose);
		}
        else
        {
			// ColorCar keeps the colour index itself; the index is read back after NextColor so
			// the scroll view, NumberPaintChoose and PaintData all follow it.
			CarList[NumberCarChoose].GetComponent<ColorCar>().NextColor();
			UpdateColorScrollView(CarList[NumberCarChoose].GetComponent<ColorCar>().ColorCarIndex);
			
			NumberPaintChoose = CarList[NumberCarChoose].GetComponent<ColorCar>().ColorCarIndex;
			gameObject.GetComponent<PaintData>().onChangePaint(NumberPaintChoose);   
		}
	}
	
    /// <summary>
    /// Mirror of NextCarBtn going backward; index 0 wraps to CarList.Length - 1.
    /// </summary>
    public void PrevCarBtn()
    {
		if (TabUpdate.activeInHierarchy)
        {
			CarList[NumberCarChoose].SetActive(false);
			if(NumberCarChoose == 0)
            {
				NumberCarChoose = CarList.Length-1;
				for(int i=0;i<CarList.Length;i++)
                {
					CarList[i].SetActive(false);
				}
				
				CarList[NumberCarChoose].SetActive(true);
			}
            else
            {
				NumberCarChoose--;
				for(int i=0;i<CarList.Length;i++)
					CarList[i].SetActive(false);
				
				CarList[NumberCarChoose].SetActive(true);
			}
			
			int num = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
            CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(num);
			UpdateScrollView(NumberCarChoose);
			
			setUpgradeBtn();
			
			gameObject.GetComponent<CarData>().onChangeCar(NumberCarChoose);
		}
        else
        {
			CarList[NumberCarChoose].GetComponent<ColorCar>().PrevColor();
			UpdateColorScrollView(CarList[NumberCarChoose].GetComponent<ColorCar>().ColorCarIndex);
			
			NumberPaintChoose = CarList[NumberCarChoose].GetComponent<ColorCar>().ColorCarIndex;
            Debug.Log(NumberPaintChoose);
			gameObject.GetComponent<PaintData>().onChangePaint(NumberPaintChoose);   
		}
	}
	
    /// <summary>
    /// Restores the car and paint saved for the previous session; without a LASTCAR key this is car
    /// 0, and a missing ACTIVEPAINT key reads as paint 0.
    /// </summary>
    public void loadLastCar()
    {
		int lastcar = PlayerPrefs.HasKey("LASTCAR") ? PlayerPrefs.GetInt("LASTCAR") : 0;
		int lastcolor = PlayerPrefs.GetInt("ACTIVEPAINT" + lastcar);
		
		NumberCarChoose = lastcar;
		NumberPaintChoose = lastcolor;
		
		// Hides every car so that only the restored one is visible, whatever Start showed before.
		for(int i=0;i<CarList.Length;i++)
        {
			CarList[i].SetActive(false);
		}
		
		CarList[lastcar].SetActive(true);
		
		// CarData is told about the car before the colour and PaintData are set, and checkBuy runs
		// last, after both.
		gameObject.GetComponent<CarData>().onChangeCar(lastcar);
		CarList[lastcar].GetComponent<ColorCar>().SetColor(lastcolor);
		gameObject.GetComponent<PaintData>().onChangePaint(lastcolor);
		
		loadedLasteCar = true;

		GetComponent<CarData>().checkBuy(lastcar);
	}
	
	/// <summary>
	/// Set to false in Start and not read in this class.
	/// </summary>
	public bool firstedTab = false;
	
	public GameObject top;
	
    /// <summary>
    /// index means a car on the upgrade tab and a paint on the paint tab; either way the upgrade
    /// buttons are refreshed afterwards.
    /// </summary>
    public void ChooseCarBtn(int index)
    {
		if(TabUpdate.activeInHierarchy)
        {
			CarList[NumberCarChoose].SetActive(false);
			NumberCarChoose = index;
			for(int i=0;i<CarList.Length;i++)
            {
				CarList[i].SetActive(false);
			}
			
			CarList[NumberCarChoose].SetActive(true);
			
			gameObject.GetComponent<CarData>().onChangeCar(NumberCarChoose);
			// The car's saved paint is applied, not the one last chosen on another car.
			int num = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
			CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(num);
		}
        else
        {
			CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(index);
			NumberPaintChoose = index;
			gameObject.GetComponent<PaintData>().onChangePaint(NumberPaintChoose);   
		}
		
		setUpgradeBtn();
	}
	
    /// <summary>
    /// For an owned car each stat button stays usable only while its current value is below the
    /// ceiling; for a car not owned all three are greyed and disabled.
    /// </summary>
    public void setUpgradeBtn()
    {
		if(gameObject.GetComponent<CarData>().isHadCar(NumberCarChoose))
        {
			if(CarListData.CAR_LIST.carList[NumberCarChoose].inCreaseSpeed - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxSpeed >= 0)
            {
				UpdateSpeedSprite.alpha = 0.5f;
				UpdateSpeedSprite.GetComponent<BoxCollider>().enabled = false;
			}
            else
            {
				UpdateSpeedSprite.alpha = 1f;
				UpdateSpeedSprite.GetComponent<BoxCollider>().enabled = true;
			}
			
			if(CarListData.CAR_LIST.carList[NumberCarChoose].maxSpeed - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxPower >= 0)
            {
				UpdatePowerSprite.alpha = 0.5f;
				UpdatePowerSprite.GetComponent<BoxCollider>().enabled = false;
			}
            else
            {
				UpdatePowerSprite.alpha = 1f;
				UpdatePowerSprite.GetComponent<BoxCollider>().enabled = true;
			}
			
			if(CarListData.CAR_LIST.carList[NumberCarChoose].brake - CarListData.CAR_LIST.carList[NumberCarChoose].UpdateMaxBrake >= 0)
            {
				UpdateBrakeSprite.alpha = 0.5f;
				UpdateBrakeSprite.GetComponent<BoxCollider>().enabled = false;
			}
            else
            {
				UpdateBrakeSprite.alpha = 1f;
				UpdateBrakeSprite.GetComponent<BoxCollider>().enabled = true;
			}
		}
        else
        {        
			UpdateSpeedSprite.alpha = 0.5f;
			UpdateSpeedSprite.GetComponent<BoxCollider>().enabled = false;

			UpdatePowerSprite.alpha = 0.5f;
			UpdatePowerSprite.GetComponent<BoxCollider>().enabled = false;

			UpdateBrakeSprite.alpha = 0.5f;
			UpdateBrakeSprite.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
    /// <summary>
    /// Switches to the upgrade tab only if it is not already shown, so a repeated press changes
    /// nothing.
    /// </summary>
    public void UpdateTabBtn()
    {
		if(!TabUpdate.activeInHierarchy)
        {
			TabColorCar.SetActive(false);
			ColorListScroll.SetActive(false);
			TabUpdate.SetActive(true);
			CarListScroll.SetActive(true);
			// Shops is told that purchases now refer to cars rather than paints.
			GetComponent<Shops>().isBuyCar = true;
			
			gameObject.GetComponent<CarData>().onChangeCar(NumberCarChoose);
			// NumberPaintChoose is reset to the car's saved paint, dropping any unsaved colour
			// picked on the paint tab.
			NumberPaintChoose = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
			// The next button is usable only when both the car and that paint are owned; otherwise
			// it is disabled and faded to alpha 0.4.
			if(GetComponent<CarData>().isHadCar(NumberCarChoose) && GetComponent<PaintData>().isHadPaint(NumberCarChoose,NumberPaintChoose))
            {
				next.GetComponent<BoxCollider>().enabled = true;
				next.GetComponentInChildren<UISprite>().color = new Color(1,1,1,1f);
			}
            else
            {
				next.GetComponent<BoxCollider>().enabled = false;
				next.GetComponentInChildren<UISprite>().color = new Color(1,1,1,0.4f);
			}
			CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(NumberPaintChoose);
		}
	}
	
    /// <summary>
    /// Same ownership rule as in UpdateTabBtn, but checked against the paint currently selected in
    /// NumberPaintChoose.
    /// </summary>
    public void checkNextBtn()
    {
		int lastCar = PlayerPrefs.GetInt("LASTCAR");
		int num = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
		
		if (GetComponent<CarData>().isHadCar(NumberCarChoose) && GetComponent<PaintData>().isHadPaint(NumberCarChoose,NumberPaintChoose))
        {
			next.GetComponent<BoxCollider>().enabled = true;
			next.GetComponentInChildren<UISprite>().color = new Color(1,1,1,1f);
        }
        else
        {
			next.GetComponent<BoxCollider>().enabled = false;
			next.GetComponentInChildren<UISprite>().color = new Color(1,1,1,0.4f);
		}
	}
	
    /// <summary>
    /// Switches to the paint tab only if it is not already shown, and tells Shops that purchases
    /// now refer to paints.
    /// </summary>
    public void ColorCarTabBtn()
    {
		if (!TabColorCar.activeInHierarchy)
        {
			CarListScroll.SetActive(false);
			TabUpdate.SetActive(false);
			ColorListScroll.SetActive(true);
			TabColorCar.SetActive(true);
			GetComponent<Shops>().isBuyCar = false;
			
			gameObject.GetComponent<PaintData>().onChangePaint(NumberPaintChoose);
			gameObject.GetComponent<PaintData>().setUI();
			// The scroll view and car model show the car's saved paint, while PaintData was given
			// NumberPaintChoose just above.
			int num = PlayerPrefs.GetInt("ACTIVEPAINT" + NumberCarChoose);
			UpdateColorScrollView(num);
			CarList[NumberCarChoose].GetComponent<ColorCar>().SetColor(num);
		}
	}

    /// <summary>
    /// Opens the store and closes the not-enough-gold popup in one press.
    /// </summary>
    public void earnMore()
    {
        ShowStoreWindow();
        notEnoughtGold.SetActive(false);
    }

    public void cancel()
    {
        notEnoughtGold.SetActive(false);
    }

	public void BikeBtn()
	{
		Man1.SetActive(false);
		Man2.SetActive(true);
	}
	
	/// <summary>
	/// Entering mode selection always starts in career mode, because CareerChooseBtn stores
	/// "mission" and plays its tweens.
	/// </summary>
	public void NextToModeBtn()
	{
		Man2.SetActive(false);
		Man3.SetActive(true);

		IconGO.SetActive(true);
		CareerChooseBtn();
		
		List<Transform> list = grid.GetChildList();
		
		// The car icon sprites are named by one-based car number, so car index 0 uses sprite "1".
		IconCarSprite.spriteName = (NumberCarChoose+1).ToString();
		
		// PLAYCAR holds the car chosen for play, written as the menu moves to mode selection.
		PlayerPrefs.SetInt("PLAYCAR",NumberCarChoose);
	}
	
	/// <summary>
	/// Mission mode goes on to the level map screen; any other stored mode starts the game at once.
	/// </summary>
	public void NextToMap4()
	{
		if (PlayerPrefs.GetString ("000000x13")== "mission")
		{
			Man3.SetActive(false);
			Man4.SetActive(true);
		}
		else
			PlayGAMEBtn();
	}
	
	public void BackToMan2Btn()
	{
		Man2.SetActive(true);
		Man3.SetActive(false);
		IconGO.SetActive(false);
	}
	
	public void BackToMan3()
	{
		Man3.SetActive(true);
		Man4.SetActive(false);
	}
	
	//Career & Free
	public void CareerChooseBtn()
	{
		// Career mode is stored as "mission"; the free-mode tweens are reversed and the career
		// ones played forward, and the label colours swap so the chosen mode is yellow.
		PlayerPrefs.SetString ("000000x13", "mission");
		
		TweenFree2Way.PlayReverse();
		TweenHightScore.PlayReverse();
		
		StartCoroutine(changeModeIcon(0));
		
		ScaleFreeMode.PlayReverse();
		FreeModeChoose.SetActive(false);
		LabelFreeMode.color = Color.white;
		
		ScaleCareer.PlayForward();
		CareerChoose.SetActive(true);
		LabelCareer.color = Color.yellow;
	}
	
	/// <summary>
	/// Free mode is stored as "classic"; both tweens are enabled before PlayForward so the position
	/// and high score animations run.
	/// </summary>
	public void FreeModeChooseBtn()
	{
		PlayerPrefs.SetString ("000000x13", "classic");
		
		TweenHightScore.enabled = true;
		TweenFree2Way.enabled = true;
		
		TweenFree2Way.PlayForward();
		TweenHightScore.PlayForward();

        // The high score is the number at position 1 of the array under key "1" in the stored
        // JSON; with no stored key the label shows "----".
        if (PlayerPrefs.HasKey("000000x15"))
        {
			HightScoreLabelMode.text = new JSONObject(PlayerPrefs.GetString("000000x15"))["1"][1].n.ToString();
		}
		else
        {
			HightScoreLabelMode.text = "----";
		}
		
		StartCoroutine(changeModeIcon(1));
		
		ScaleFreeMode.enabled = true;
		ScaleCareer.PlayReverse();
		CareerChoose.SetActive(false);
		LabelCareer.color = Color.white;
		
		ScaleFreeMode.PlayForward();
		FreeModeChoose.SetActive(true);
		LabelFreeMode.color = Color.yellow;
	}
	
	/// <summary>
	/// Hides the menu screens and shows the loading panel before the load starts; the coroutine is
	/// started by name, so it can also be stopped by that name.
	/// </summary>
	public void PlayGAMEBtn()
	{
		top.SetActive(false);
		Man4.SetActive(false);
		Man3.SetActive(false);
		
		LoadingGame.SetActive(true);
		StartCoroutine("loadGame");
	}
	
	IEnumerator loadGame()
	{		
		// The 0.1 s wait lets frames render with LoadingGame active before the level load begins.
		yield return new WaitForSeconds(0.1f);

        // Loads the scene at build index 2 without blocking; the coroutine then waits until
        // loading completes.
        AsyncOperation sceneAsync = Application.LoadLevelAsync(2);
        
		yield return sceneAsync;
	}
	
	/// <summary>
	/// Plays the icon tween forward and swaps the icon at half its duration; Check 0 gives the
	/// career icon and label, and any other value gives free ride, each in the stored language.
	/// </summary>
	IEnumerator changeModeIcon(int Check)
	{
		TweenIconMode.PlayForward();
		
		yield return new WaitForSeconds(TweenIconMode.duration/2f);
		
		if(Check == 0)
        {
			IconMode.spriteName = "Career";
			if (PlayerPrefs.GetInt("0000000x33")==0)
            {
				LabelIconMode.text = "CẤP ĐỘ";
            }
            else
            {
				LabelIconMode.text = "CAREER";
			}
		}
        else
        {
			IconMode.spriteName = "Free";
			if (PlayerPrefs.GetInt("0000000x33")==0)
            {
				LabelIconMode.text = "TỰ DO";
            }
            else
            {
				LabelIconMode.text = "FREE RIDE";
			}
		}
	}
}

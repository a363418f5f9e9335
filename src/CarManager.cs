/*
 * Drives the store's car-selection panel: it localizes labels, steps a car index through 0 to 17
 * with wrap-around, and shows for each car either a Buy button with its price or a Play button.
 * Ownership is a "yes"/"no" string under one key per car, and the selection sits under 000000x12;
 * DisplayBtnPlayOrBuy reads both. Buying runs OnClickBtnBuy, which opens a popup, then ClickYesPU
 * or ClickNoPU. Play hands over to the game-mode panel through StoreManager.clickBtnPlayFrom.
 */
using UnityEngine;

public class CarManager : MonoBehaviour
{

		/// <summary>
		/// Tinted white when Buy is clickable and gray for the free car, together with
		/// _BtnBuyBoxCollider.
		/// </summary>
		public UISprite _BtnBuySprite;

		[SerializeField]
		private GameObject _storeScene;
		[SerializeField]
		private GameObject _shopScene;
		[SerializeField]
		private GameObject _GameMode;
		[SerializeField]
		private UILabel _priceName;
		[SerializeField]
		public GameObject _BtnPlay;
		[SerializeField]
		public BoxCollider2D _BtnBuyBoxCollider;
		[SerializeField]
		public GameObject _BtnBuy;
		[SerializeField]
		private GameObject _Camera3D;
		[SerializeField]
		private UILabel _chooseCar;
		[SerializeField]
		private UILabel _chooseItem;
		[SerializeField]
		private UILabel _LbPlay;
		[SerializeField]
		private UILabel _LbBuy;
		[SerializeField]
		private UILabel _LbMaxspeed;
		[SerializeField]
		private UILabel _LbBrake;
		[SerializeField]
		private UILabel _LbIncrease;
		[SerializeField]
		private UILabel _LbStability;
		[SerializeField]
		private GameCenter GameCen;

		public GameObject[] inCreaseEnable;
		public GameObject[] inCreaseDisable;
		public GameObject[] maxSpeedEna;
		public GameObject[] maxSpeedDis;
		public GameObject[] brakeEna;
		public GameObject[] brakeDis;
		public GameObject[] stabilityEna;
		public GameObject[] stabilityDis;
		public GameObject[] car3D;

	/// <summary>
	/// Ownership string per car index, reloaded by DisplayBtnPlayOrBuy; it needs at least 18
	/// elements because index 17 is written.
	/// </summary>
	public string[] carBuy;
	/// <summary>
	/// Index of the car on display, 0 to 17; it indexes both carBuy and
	/// CarListData.CAR_LIST.carList.
	/// </summary>
	public int id_car;

		[SerializeField]
		private GameObject _PopUpConfirmManager;
		[SerializeField]
		private GameObject _PopUpConfirmBuyCar;
		[SerializeField]
		private SoundBuySuccess _SoundSuccess;

		[SerializeField]
		private AndroidSMS androidSMS;

		void Start ()
		{
				id_car = 0;
		// A saved 0 under 0000000x33 selects Vietnamese labels and any other value selects
		// English; the other panels use the same test.
		if(PlayerPrefs.GetInt("0000000x33")==0)
		{
			_chooseCar.text = "xe đua";
			_chooseItem.text = "tiện ích";
			_LbBuy.text = "mua";
			_LbPlay.text = "chơi";
			_LbBrake.text = "phanh";
			_LbIncrease.text = "tăng tốc";
			_LbStability.text = "độ bền";
			_LbMaxspeed.text = "tốc độ tối đa";
		}else
		{
			_chooseCar.text = "car";
			_chooseItem.text = "item";
			_LbBuy.text = "buy";
			_LbPlay.text = "play";
			_LbBrake.text = "brake";
			_LbIncrease.text = "speed up";
			_LbStability.text = "stability";
			_LbMaxspeed.text = "max speed";
		}
				// An empty 000000x12 marks a first launch, so car 0 is marked "yes" and selected.
				// Otherwise the selection is set to the index under 0000000x0, which ClickYesPU
				// keeps at the highest car bought. The panel therefore reopens on that car, not on
				// the last one browsed.
				if (PlayerPrefEncryption.GetString ("000000x12").Equals (string.Empty)) {
						PlayerPrefEncryption.SetInt ("0000000x32", 0);
						PlayerPrefEncryption.SetString ("000000x7", "yes");
						PlayerPrefEncryption.SetString ("000000x12", "0");
						PlayerPrefEncryption.SetInt ("0000000x0", 0);
				} else {
						PlayerPrefEncryption.SetString ("000000x12", PlayerPrefEncryption.GetInt ("0000000x0").ToString ());
						id_car = PlayerPrefEncryption.GetInt ("0000000x0");

				}
				DisplayCar (PlayerPrefEncryption.GetInt ("000000x12"));
				DisplayBtnPlayOrBuy (PlayerPrefEncryption.GetInt ("000000x12"));
		}
	
		void Update ()
		{
				if (id_car == 1) {

				}
		}

		void ShowFullScene ()
		{
		}

		/// <summary>
		/// Reloads all 18 ownership flags and sets the buttons for idCar. Indices 0 to 4 read keys
		/// 000000x7 to 000000x11, and indices 5 to 17 read 000000x32 to 000000x44, so idCar 6 reads
		/// 000000x33.
		/// </summary>
		private void DisplayBtnPlayOrBuy (int idCar)
		{
				carBuy [0] = PlayerPrefEncryption.GetString ("000000x7");
				carBuy [1] = PlayerPrefEncryption.GetString ("000000x8");
				carBuy [2] = PlayerPrefEncryption.GetString ("000000x9");
				carBuy [3] = PlayerPrefEncryption.GetString ("000000x10");
				carBuy [4] = PlayerPrefEncryption.GetString ("000000x11");
				carBuy [5] = PlayerPrefEncryption.GetString ("000000x32");
				carBuy [6] = PlayerPrefEncryption.GetString ("000000x33");
				carBuy [7] = PlayerPrefEncryption.GetString ("000000x34");
				carBuy [8] = PlayerPrefEncryption.GetString ("000000x35");
				carBuy [9] = PlayerPrefEncryption.GetString ("000000x36");
				carBuy [10] = PlayerPrefEncryption.GetString ("000000x37");
				carBuy [11] = PlayerPrefEncryption.GetString ("000000x38");
				carBuy [12] = PlayerPrefEncryption.GetString ("000000x39");
				carBuy [13] = PlayerPrefEncryption.GetString ("000000x40");
				carBuy [14] = PlayerPrefEncryption.GetString ("000000x41");
				carBuy [15] = PlayerPrefEncryption.GetString ("000000x42");
				carBuy [16] = PlayerPrefEncryption.GetString ("000000x43");
				carBuy [17] = PlayerPrefEncryption.GetString ("000000x44");
				// An empty or "no" flag means the car is not owned; any other value, such as
				// "yes", shows Play instead of Buy.
				if (carBuy [idCar].Equals (string.Empty) || carBuy [idCar].Equals ("no")) {
						// Car index 1 is not sold. Its Buy button stays visible but gray, labeled
						// "free" and with its collider off, so it cannot be clicked.
						if (idCar != 1) {
								//buy btn
								_BtnBuyBoxCollider.enabled = true;
								_BtnBuySprite.color = Color.white;
								if(PlayerPrefs.GetInt("0000000x33")==0)
								{
									_LbBuy.text ="mua";	
								}else
								{
                                    _LbBuy.text ="buy";	
								}
								_BtnBuy.SetActive (true);
								// The price list is indexed the same way as carBuy, so it must
								// also cover indices 0 to 17.
								int price = CarListData.CAR_LIST.carList [idCar].price;
								_priceName.text = price.ToString ();
								_BtnPlay.SetActive (false);
						} else {
								//free car btn

								_BtnBuyBoxCollider.enabled = false;
								_BtnBuySprite.color = Color.gray;
								_BtnBuy.SetActive (true);
								_LbBuy.text = "free";
								int price = CarListData.CAR_LIST.carList [idCar].price;
								_priceName.text = price.ToString ();
								_BtnPlay.SetActive (false);
						}

				} else {
						_BtnBuy.SetActive (false);
						_BtnPlay.SetActive (true);
				}
		}

		/// <summary>
		/// Saves id_car as the selection and swaps the store and 3D view for the game-mode panel; a
		/// clickBtnPlayFrom of 0 makes that panel's Back button return here.
		/// </summary>
		private void ClickBtnPlay ()
		{

				GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
				_storeScene.SetActive (false);
				_Camera3D.SetActive (false);
				_GameMode.SetActive (true);
				PlayerPrefEncryption.SetString ("000000x12", id_car.ToString ());
				_storeScene.GetComponent<StoreManager> ().clickBtnPlayFrom = 0;

		}

		/// <summary>
		/// Wraps 17 to 0. It starts from the stored selection rather than from id_car, and any
		/// index above 17 changes nothing.
		/// </summary>
		private void OnClickBtnNext ()
		{

				GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
				id_car = PlayerPrefEncryption.GetInt ("000000x12");
				
				if (id_car < 17) {
						id_car = id_car + 1;
						PlayerPrefEncryption.SetString ("000000x12", id_car.ToString ());
			DisplayCar(id_car);
			DisplayBtnPlayOrBuy(id_car);

				} else if (id_car == 17) {
						id_car = 0;
						PlayerPrefEncryption.SetString ("000000x12", id_car.ToString ());
			DisplayCar(id_car);
			DisplayBtnPlayOrBuy(id_car);
				}

		}

		/// <summary>
		/// Wraps 0 to 17, starting from id_car.
		/// </summary>
		private void OnClickBtnPreview ()
		{

				GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();

				if (id_car > 0) {
						id_car = id_car - 1;
						PlayerPrefEncryption.SetString ("000000x12", id_car.ToString ());
			DisplayCar(id_car);
			DisplayBtnPlayOrBuy(id_car);

				} else if (id_car == 0) {
						id_car = 17;
						PlayerPrefEncryption.SetString ("000000x12", id_car.ToString ());
			DisplayCar(id_car);
			DisplayBtnPlayOrBuy(id_car);
				}
		}

		/// <summary>
		/// Only picks a popup; nothing is spent here. With 500 coins and a price of 500 the confirm
		/// popup opens, and with 499 the other one does. The 3D camera is hidden either way, and
		/// ClickYesPU or ClickNoPU restore it after the confirm popup.
		/// </summary>
		private void OnClickBtnBuy ()
		{

				GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
				int coins = PlayerPrefEncryption.GetInt ("0000000x1", Define.DEFAULT_COIN);
				int price = CarListData.CAR_LIST.carList [id_car].price;
				if (coins >= price) {
						_Camera3D.SetActive (false);
						_PopUpConfirmBuyCar.SetActive (true);
				} else {
						_Camera3D.SetActive (false);
						_PopUpConfirmManager.SetActive (true);

				}
		}

		private void DisplayCar (int idCar)
		{
		}

		/// <summary>
		/// Spends the price without checking the balance again, relying on OnClickBtnBuy; 1200
		/// coins and a price of 800 leave 400.
		/// </summary>
		private void ClickYesPU ()
		{
				_PopUpConfirmBuyCar.SetActive (false);
		_SoundSuccess.SoundSuccess();
				int coins = PlayerPrefEncryption.GetInt ("0000000x1", Define.DEFAULT_COIN);
				int price = CarListData.CAR_LIST.carList [id_car].price;
				coins = coins - price;
				PlayerPrefEncryption.SetInt ("0000000x1", coins);
				// Case n handles car index n-1. It writes "yes" under the key that
				// DisplayBtnPlayOrBuy reads for that index and reports an achievement. For index
				// 1, only UnityAdsExample.UnityAds.idReward is set to 1.
				switch (id_car + 1) {
				case 1:
			PlayerPrefEncryption.SetString("000000x7","yes");
						break;
				case 2:
								UnityAdsExample.UnityAds.idReward = 1;
								break;
				case 3:
				PlayerPrefEncryption.SetString("000000x9","yes");
				GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car3");
						break;
				case 4:
				PlayerPrefEncryption.SetString("000000x10","yes");
				GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car4");
						break;
				case 5:
				PlayerPrefEncryption.SetString("000000x11","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car5");
						break;
				case 6:
			PlayerPrefEncryption.SetString("000000x32","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car6");
						break;
				case 7:
			PlayerPrefEncryption.SetString("000000x33","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car7");
						break;
				case 8:
			PlayerPrefEncryption.SetString("000000x34","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car8");
						break;
				case 9:
			PlayerPrefEncryption.SetString("000000x35","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car9");
						break;
				case 10:
			PlayerPrefEncryption.SetString("000000x36","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car10");
						break;
				case 11:
			PlayerPrefEncryption.SetString("000000x37","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car11");
						break;
				case 12:
			PlayerPrefEncryption.SetString("000000x38","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car2");
						break;
				case 13:
			PlayerPrefEncryption.SetString("000000x39","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car13");
						break;
				case 14:
			PlayerPrefEncryption.SetString("000000x40","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car14");
						break;
				case 15:
			PlayerPrefEncryption.SetString("000000x41","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car15");
						break;
				case 16:
			PlayerPrefEncryption.SetString("000000x42","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car16");
						break;
				case 17:
			PlayerPrefEncryption.SetString("000000x43","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car17");
						break;
				case 18:
			PlayerPrefEncryption.SetString("000000x44","yes");
			GameCenterManager.SubmitAchievement (100, "fenrolor.achievement.car18");
						break;
				default:

						break;
				}
				// Keeps 0000000x0 at the highest index bought; buying car 2 after car 5 leaves it
				// at 5.
				if (id_car > PlayerPrefEncryption.GetInt ("0000000x0")) {
						PlayerPrefEncryption.SetInt ("0000000x0", id_car);
				}

				// Index 1 keeps its gray "free" button. Other purchases swap Buy for Play directly
				// instead of calling DisplayBtnPlayOrBuy.
				if (id_car + 1 != 2) {
						_BtnBuy.SetActive (false);
						_BtnPlay.SetActive (true);
				}

				_Camera3D.SetActive (true);
		}

		/// <summary>
		/// Cancels the purchase without saving anything and brings back the 3D camera that
		/// OnClickBtnBuy hid.
		/// </summary>
		private void ClickNoPU ()
		{
				_PopUpConfirmBuyCar.SetActive (false);
				_Camera3D.SetActive (true);
		}
}

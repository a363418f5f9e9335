using UnityEngine;

/// <summary>
/// Store manager.
/// </summary>
public class StoreManager : MonoBehaviour {

	/// <summary>
	/// Store menu controller: switches between the car and item panels and shows the live coin
	/// count.
	/// </summary>
	[SerializeField]
	private GameObject _storeScene;//Store scene

	[SerializeField]
	private GameObject _titleScene;//Title Scene
	[SerializeField]
	private GameObject _chooseItem;
	[SerializeField]
	private GameObject _chooseCar;
	[SerializeField]
	private GameObject _Camera3D;
	[SerializeField]
	private GameObject _ShopScene;
	[SerializeField]
	private UILabel _CoinNumber;
	[SerializeField]
	private UILabel _moreCoin;
	[SerializeField]
	private UILabel _lbBack;
	[SerializeField]
	private SoundButton _SoundButton;

	//Use for display gift code or game ready
	public int clickBtnPlayFrom;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			_lbBack.text = "trở về";
			_moreCoin.text = "thêm\nvàng";
		}else {
			_lbBack.text = "back";
			_moreCoin.text = "more\ncoins";
		}
	}

	/// <summary>
	/// Update this instance.
	/// Called one per frame
	/// </summary>
	void Update () {
		// Read every frame so the coin count shows purchases made elsewhere; the default 5000
		// matches ItemManager.
		_CoinNumber.text = PlayerPrefEncryption.GetInt ("0000000x1", Define.DEFAULT_COIN).ToString ();
	}

	/// <summary>
	/// Clicks the button back.
	/// Back to title scene
	/// </summary>
	private void OnClickBtnBack() {
		_SoundButton.SoundClickButton ();
		_storeScene.SetActive (false);
		_titleScene.SetActive (true);
		_Camera3D.SetActive (false);
	}

	/// <summary>
	/// Clicks the button buy coins.
	/// </summary>
	private void OnClickBtnBuyCoins () {
		_SoundButton.SoundClickButton ();
		// The 3D camera is turned off only when the car panel object is active.
		if (GameObject.Find ("StorePreFab/AnchorCenter/Car")) {
			_Camera3D.SetActive (false);
		}
		_ShopScene.SetActive (true);
	}

	/// <summary>
	/// Clicks the button car.
	/// </summary>
	private void ClickBtnCar() {
		_SoundButton.SoundClickButton ();
		_chooseCar.SetActive (true);
		_chooseItem.SetActive (false);
		_Camera3D.SetActive (true);
	}

	/// <summary>
	/// Clicks the button item.
	/// </summary>
	private void ClickBtnItem() {
		_SoundButton.SoundClickButton ();
		_chooseCar.SetActive (false);
		_chooseItem.SetActive (true);
		_Camera3D.SetActive (false);
	}
}

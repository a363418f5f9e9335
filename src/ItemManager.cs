using UnityEngine;

/// <summary>
/// Item manager.
/// </summary>
public class ItemManager : MonoBehaviour {

	/// <summary>
	/// Store menu controller: shows owned item counts, checks coins before opening the buy
	/// confirmation, and on confirm takes 500 coins for one item.
	/// </summary>
	[SerializeField]
	private GameObject _storeScene;//store scene

	[SerializeField]
	private UILabel _NumberGasItem;//Number of label gas item
	[SerializeField]
	private UILabel _NumberLampItem;//Number of label lamp item
	[SerializeField]
	private UILabel _NumberRepairItem;//Number of label repair item

	[SerializeField]
	private GameObject _PopUpConfirmManager;//Pop up confirm
	[SerializeField]
	private GameObject _PopUpConfirmBuy;//Pop up confirm buy

	[SerializeField]
	private GameObject _GameMode;//Game mode scene
	/// <summary>
	/// All three prices are 500, and the label strings in Start repeat that figure, so a price
	/// change here must also be made there.
	/// </summary>
	private const int priceGasItem = 500;
	private const int priceLampItem = 500;
	private const int priceRepairItem = 500;

	[SerializeField]
	private SoundButton _SoundButton;//sound button click scene

	[SerializeField]
	private SoundBuySuccess _SoundSuccess;//Sound buy success

	[SerializeField]
	private UILabel _chooseCar;
	[SerializeField]
	private UILabel _chooseItem;
	[SerializeField]
	private UILabel _LblnameItem1;
	[SerializeField]
	private UILabel _LblpriceItem1;
	[SerializeField]
	private UILabel _LblnameItem2;
	[SerializeField]
	private UILabel _LblpriceItem2;
	[SerializeField]
	private UILabel _LblnameItem3;
	[SerializeField]
	private UILabel _LblpriceItem3;
	[SerializeField]
	private UILabel _LblPlay;
	[SerializeField]
	private UILabel _LblBuyItem1;
	[SerializeField]
	private UILabel _LblBuyItem2;
	[SerializeField]
	private UILabel _LblBuyItem3;

	//Use for get true text NumberGasItem 
	public bool clickBuyGas;

	//Use for get true text NumberRepairItem
	public bool clickBuyRepair;

	//Use for get true text NumberLampItem
	public bool clickBuyLamp;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start() {
		// Only one clickBuy flag is set at a time; ClickBtnYesPU reads it to know which item the
		// confirmation popup is buying.
		clickBuyGas = false;
		clickBuyLamp = false;
		clickBuyRepair = false;

		// A stored value of 0 (also the result when the key was never set) selects Vietnamese
		// labels; any other value selects English.
		if(PlayerPrefs.GetInt("0000000x33") == 0) {
			_chooseCar.text = "xe đua";
			_chooseItem.text = "tiện ích";
			_LblnameItem1.text = "đèn pha";
			_LblnameItem2.text = "sửa chữa";
			_LblnameItem3.text = "tăng tốc";
			_LblPlay.text = "chơi";
			_LblBuyItem3.text = "mua";
			_LblBuyItem2.text = "mua";
			_LblBuyItem1.text = "mua";
			_LblpriceItem1.text = "giá 500 vàng";
			_LblpriceItem2.text = "giá 500 vàng";
			_LblpriceItem3.text = "giá 500 vàng";
		}
		else {
			_chooseCar.text = "car";
			_chooseItem.text = "item";
			_LblnameItem1.text = "lamp";
			_LblnameItem2.text = "repair";
			_LblnameItem3.text = "speed up";
			_LblPlay.text = "play";
			_LblBuyItem3.text = "buy";
			_LblBuyItem2.text = "buy";
			_LblBuyItem1.text = "buy";
			_LblpriceItem1.text = "price 500 coins";
			_LblpriceItem2.text = "price 500 coins";
			_LblpriceItem3.text = "price 500 coins";
		}
		// Counts default to 0, so a new player shows 0 for each item.
		_NumberGasItem.text = PlayerPrefEncryption.GetInt("0000000x2", 0).ToString ();
		_NumberRepairItem.text = PlayerPrefEncryption.GetInt("0000000x3", 0).ToString ();
		_NumberLampItem.text = PlayerPrefEncryption.GetInt("0000000x4", 0).ToString ();
	}

	/// <summary>
	/// Update this instance.
	/// Called once per frame
	/// </summary>
	void Update() {
	
	}

	/// <summary>
	/// Called when [click button play].
	/// Play game
	/// </summary>
	private void ClickBtnPlay() {
		_SoundButton.SoundClickButton ();
		_storeScene.SetActive (false);
		_GameMode.SetActive (true);

		// Value 1 tells StoreManager the game mode screen was opened from the store's play button.
		_storeScene.GetComponent<StoreManager>().clickBtnPlayFrom = 1;
	}

	/// <summary>
	/// Called when [click button buy gas].
	/// Check price, buy gas item
	/// </summary>
	private void OnClickBtnBuyGas() {
		_SoundButton.SoundClickButton ();
		// Coins default to 5000 when nothing is saved, the same default every other read of this
		// key uses.
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		if(coins >= priceGasItem) {
			clickBuyGas = true;
			clickBuyLamp = false;
			clickBuyRepair = false;
			_PopUpConfirmBuy.SetActive (true);
			_PopUpConfirmBuy.GetComponent<PopUpConfirmBuyItem>().DisplayPopUp();
		} else {
			// Too few coins opens the other popup instead of the buy confirmation.
			_PopUpConfirmManager.SetActive(true);
		}
	}

	/// <summary>
	/// Called when [click button lamp].
	/// </summary>
	private void OnClickBtnLamp() {
		_SoundButton.SoundClickButton ();
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		if(coins >= priceLampItem) {
			clickBuyLamp = true;
			clickBuyGas = false;
			clickBuyRepair = false;
			_PopUpConfirmBuy.SetActive (true);
			_PopUpConfirmBuy.GetComponent<PopUpConfirmBuyItem>().DisplayPopUp();
		} else {
			_PopUpConfirmManager.SetActive(true);
		}
	}

	/// <summary>
	/// Called when [click button buy repair].
	/// </summary>
	private void OnClickBtnBuyRepair() {
		_SoundButton.SoundClickButton ();
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		if(coins >= priceRepairItem) {
			clickBuyRepair = true;
			clickBuyLamp = false;
			clickBuyGas = false;
			_PopUpConfirmBuy.SetActive (true);
			_PopUpConfirmBuy.GetComponent<PopUpConfirmBuyItem>().DisplayPopUp();
		} else {
			_PopUpConfirmManager.SetActive(true);
		}
	}

	/// <summary>
	/// Results the buy lamp.
	/// </summary>
	private void ResultBuyLamp() {
		// Coins are read again here rather than taken from the click handler, so the balance is
		// the current saved value at confirm time.
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		int numberLamp = PlayerPrefEncryption.GetInt("0000000x4", 0);

		_SoundSuccess.SoundSuccess ();

		// Example: 5000 coins and 2 lamps become 4500 coins and 3 lamps.
		coins = coins - priceLampItem;
		numberLamp = numberLamp + 1;
		// The item count is saved before the coins.
		PlayerPrefEncryption.SetInt ("0000000x4", numberLamp);
		PlayerPrefEncryption.SetInt ("0000000x1", coins);
		_NumberLampItem.text = PlayerPrefEncryption.GetInt ("0000000x4").ToString();
	}

	/// <summary>
	/// Results the buy repair.
	/// </summary>
	private void ResultBuyRepair() {
		
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		int numberRepair = PlayerPrefEncryption.GetInt("0000000x3", 0);

		_SoundSuccess.SoundSuccess ();

		coins = coins - priceRepairItem;
		numberRepair = numberRepair + 1;
		PlayerPrefEncryption.SetInt ("0000000x3", numberRepair);
		PlayerPrefEncryption.SetInt ("0000000x1", coins);
		_NumberRepairItem.text = PlayerPrefEncryption.GetInt ("0000000x3").ToString();
	}

	/// <summary>
	/// Results the buy gas.
	/// </summary>
	private void ResultBuyGas() {
		
		int coins =  PlayerPrefEncryption.GetInt("0000000x1", Define.DEFAULT_COIN);
		int numberGas = PlayerPrefEncryption.GetInt("0000000x2", 0);

		_SoundSuccess.SoundSuccess ();

		coins = coins - priceGasItem;
		numberGas = numberGas + 1;
		PlayerPrefEncryption.SetInt ("0000000x2", numberGas);
		PlayerPrefEncryption.SetInt ("0000000x1", coins);
		_NumberGasItem.text = (PlayerPrefEncryption.GetInt ("0000000x2", 0)).ToString();
	}

	/// <summary>
	/// Clicks the button no.
	/// </summary>
	private void clickBtnNoPU() {
		_PopUpConfirmBuy.SetActive (false);
	}

	/// <summary>
	/// Clicks the button yes.
	/// </summary>
	private void ClickBtnYesPU() {
		// The chosen flag is cleared after the purchase, so a second Yes with no new buy click
		// does nothing.
		_PopUpConfirmBuy.SetActive (false);
		if (clickBuyGas) {
			ResultBuyGas();
			clickBuyGas = false;
		}else if(clickBuyLamp){
			ResultBuyLamp();
			clickBuyLamp = false;
		}else if(clickBuyRepair) {
			ResultBuyRepair();
			clickBuyRepair = false;
		}
	}
}

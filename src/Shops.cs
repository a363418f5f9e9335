/*
 * Car, paint and point shop. buyOnclick opens a localized confirmation. confirmOk then checks the
 * balance under 0000000x34 against the price table for the current car or paint, charges it
 * through TopUIManager, shows the success popup, and updates CarData or PaintData and the mission
 * counters. isBuyCar, set true in Start, decides which table and data component enableBuy,
 * buyOnclick and confirmOk use. The buyItemIAP handlers forward to Purchaser, and the buyPoint
 * handlers trade gold for points.
 */
using UnityEngine;
using System.Collections;

public class Shops : MonoBehaviour {

    public Purchaser Purchaser;
    public SmsIosConfig SMS;

    [SerializeField]
    UILabel priceLabel;

	[SerializeField]
	GameObject buyBtn;

	[SerializeField]
	GameObject confirmPopup;

	[SerializeField]
	GameObject buysuccessPopup;

	[SerializeField]
	GameObject notEnoughtPopup;

	[SerializeField]
	UISprite paints;

	[SerializeField]
	GameObject car;

	[SerializeField]
	GameObject paint;

	[SerializeField]
	UILabel confrimTitle;

	[SerializeField]
	UILabel successTitle;

	[SerializeField]
	GameObject storePointWD;

	[SerializeField]
	TweenScale storePointTW;

	public bool isBuyCar;
	bool isClick;
	[SerializeField] Purchaser purchaser;

	/// <summary>
	/// Both tables are indexed by car or paint id, 0 to 11; an id of 12 or more throws
	/// IndexOutOfRangeException.
	/// </summary>
	int[] carPrice = {500, 1500, 3000, 5000, 7000, 9000, 11000, 14000, 18000, 22000, 27000, 35000};
	int[] paintPrice = {200, 200, 200, 200, 400, 400, 400, 400, 600, 600, 600, 600};

	void Start () {
		isBuyCar = true;
	}

	/// <summary>
	/// Checks only the car table, whatever isBuyCar holds: id 2 needs a balance of at least 3000.
	/// </summary>
	bool isCanBuy(int id)
	{
		int gold = PlayerPrefs.GetInt("0000000x34");
		if (gold >= carPrice[id])
			return true;

		return false;
	}

	public void openStorePoint()
	{
		storePointWD.SetActive (true);
	}
	public void closeStorePoint()
	{
		// Reversing the tween plays the close animation, and the coroutine waits its duration
		// before hiding the window.
		storePointTW.PlayReverse ();
		StartCoroutine (waitToCloseStorePoint ());
	}
	IEnumerator waitToCloseStorePoint()
	{
		yield return new WaitForSeconds (storePointTW.duration);
		storePointWD.SetActive (false);
	}
	public void enableBuy(int id)
	{
		buyBtn.SetActive (true);
		if (isBuyCar)
			priceLabel.text = carPrice [id].ToString ();
		else
			priceLabel.text = paintPrice [id].ToString ();
	}
	public void disableBuy()
	{
		buyBtn.SetActive (false);
	}
	public void buyOnclick()
	{
		// A running tutorial also gets onOk when the confirm popup opens.
		if (NewTutorial.ins != null && NewTutorial.ins.tuting) {
			NewTutorial.ins.onOk ();
			Debug.Log ("aaaaaaaaaaaa");
		}
		confirmPopup.SetActive (true);
		if (isBuyCar) {
			if (PlayerPrefs.GetInt ("0000000x33") == 0) {
				confrimTitle.text = "BẠN MUỐN MUA CHIẾC XE NÀY ?";
			} else
				confrimTitle.text = "DO YOU WANT BUY THIS CAR ?";
		} else {
			if (PlayerPrefs.GetInt ("0000000x33") == 0) {
				confrimTitle.text = "BẠN MUỐN MUA MÀU SƠN NÀY ?";
			} else
				confrimTitle.text = "DO YOU WANT BUY THIS PAINT ?";
		}
	}
	public void confirmOk()
	{
		if (NewTutorial.ins != null && NewTutorial.ins.tuting) {
			NewTutorial.ins.onOk ();
		}
		confirmPopup.SetActive (false);
		if (isBuyCar) {
			// The id is read from CarData.curCar at confirm time, not taken from the id last
			// passed to enableBuy.
			int id = GetComponent<CarData> ().curCar;
			int price = carPrice [id];
			Debug.Log (PlayerPrefs.GetInt ("0000000x34") + "   " + price);
			if (PlayerPrefs.GetInt ("0000000x34") >= price) {
				// Example: curCar 3 costs 5000, so a balance of 5200 passes, setB(-5000) charges
				// it, and the popup shows car sprite "4".
				TopUIManager.ins.setB (-price);
				car.SetActive (true);
				paint.SetActive (false);
				car.GetComponent<UISprite> ().spriteName = (id + 1).ToString ();
				if (PlayerPrefs.GetInt ("0000000x33") == 0) {
					successTitle.text = "NHẬN XE MỚI !";
				} else {
					successTitle.text = "GET NEW CAR !";
				}
				buysuccessPopup.SetActive (true);
				// addCar runs before getCar().Count is read for the HAVECAR mission below.
				GetComponent<CarData> ().addCar (id);
				GetComponent<CarData> ().setUI ();
				GetComponent<CarData> ().onChangeCar (id);
				disableBuy ();
				// Mission counters update only outside a running tutorial, and always when there
				// is no tutorial instance. HAVECAR is reset and then set to the car count instead
				// of being incremented.
				if (NewTutorial.ins != null) {
					if (!NewTutorial.ins.tuting) {
						MissionsManager.ins.addADone ("BUYCAR", 1);
						MissionsManager.ins.resetDone ("HAVECAR");
						MissionsManager.ins.addADone ("HAVECAR", GetComponent<CarData> ().getCar().Count);
					}
				} else {
					MissionsManager.ins.addADone ("BUYCAR", 1);
					MissionsManager.ins.resetDone ("HAVECAR");
					MissionsManager.ins.addADone ("HAVECAR", GetComponent<CarData> ().getCar().Count);
				}
				GUI_Menu.GUI.setLevelBar ();
			} else {
				notEnoughtPopup.SetActive (true);
			}
		} else {
			int id = GetComponent<PaintData> ().curPaint;
			// Example: curPaint 4 costs 400 and shows sprite "p5".
			int price = paintPrice [id];
			if (PlayerPrefs.GetInt ("0000000x34") >= price) {
				TopUIManager.ins.setB (-price);
				paint.SetActive (true);
				car.SetActive (false);
				paints.spriteName = "p" + (id + 1).ToString ();
				if (PlayerPrefs.GetInt ("0000000x33") == 0) {
					successTitle.text = "NHẬN MÀU SƠN MỚI !";
				} else {
					successTitle.text = "GET NEW PAINT !";
				}
				buysuccessPopup.SetActive (true);
				// The paint is saved against the current car id. CARFULLPAINT is then reset and
				// set to CarData's count of fully painted cars.
				GetComponent<PaintData> ().savePaint (GetComponent<CarData> ().curCar, id);
				GetComponent<PaintData> ().setUI ();
				GetComponent<PaintData> ().onChangePaint (id);

				MissionsManager.ins.addADone ("BUYPAINT", 1);
				MissionsManager.ins.resetDone ("CARFULLPAINT");
				MissionsManager.ins.addADone ("CARFULLPAINT", GetComponent<CarData> ().getNumberCarFullColor ());
				GUI_Menu.GUI.setLevelBar ();
				disableBuy ();
			} else {
				notEnoughtPopup.SetActive (true);
			}
		}
	}

	public void confirmCancel()
	{
		confirmPopup.SetActive (false);
	}

	public void okItem()
	{
		// Resets the top bar depth and refreshes the upgrade button before the success popup
		// closes.
		TopUIManager.ins.setDepth (0);
		GetComponent<GUI_Menu> ().setUpgradeBtn ();
		if (NewTutorial.ins != null && NewTutorial.ins.tuting) {
			NewTutorial.ins.onOk ();
		}
		buysuccessPopup.SetActive (false);
	}

  

    /// <summary>
    /// Each buyItemIAP handler calls the matching Purchaser.BuyConsumable method directly, without
    /// the device and language routing that ShopManager uses.
    /// </summary>
    public void buyItemIAP_one()//Vang 1
    {
        this.Purchaser.BuyConsumable1();
    }
    public void buyItemIAP_two()//Vang 2
    {
        this.Purchaser.BuyConsumable2();
    }
    public void buyItemIAP_three()//Vang 3
    {
        this.Purchaser.BuyConsumable3();
    }
    public void buyItemIAP_four()//Vang 4
    {
        this.Purchaser.BuyConsumable4();
    }
    public void buyItemIAP_five()//Vang 5
    {
        this.Purchaser.BuyConsumable5();
    }
    public void buyItemIAP_six()  //Diem 6
    {
        this.Purchaser.BuyConsumable6();
    }

	//========================STORE POINTS===============================

	public void buyPoint_one()
	{
		// A pack needs its price in gold, or the not-enough popup opens; larger packs give more
		// points per gold, for example 500 gives 1000 and 8000 gives 19000.
		if (PlayerPrefs.GetInt ("0000000x34") < 500) {
			// The balance is checked before anything changes, so a short balance leaves both gold
			// and points untouched.
			notEnoughtPopup.SetActive (true);
			return;
		}
		TopUIManager.ins.addGold (-500);
		TopUIManager.ins.addPoint (1000);
	}
	public void buyPoint_two()
	{
		// 1000 gold gives 2100 points, which is 2.1 per gold; the later packs rise through 2.15
		// and 2.25 to 2.375 per gold for 8000.
		if (PlayerPrefs.GetInt ("0000000x34") < 1000) {
			notEnoughtPopup.SetActive (true);
			return;
		}
		TopUIManager.ins.addGold (-1000);
		TopUIManager.ins.addPoint (2100);
	}
	public void buyPoint_three()
	{
		if (PlayerPrefs.GetInt ("0000000x34") < 2000) {
			notEnoughtPopup.SetActive (true);
			return;
		}
		TopUIManager.ins.addGold (-2000);
		TopUIManager.ins.addPoint (4300);
	}
	public void buyPoint_four()
	{
		if (PlayerPrefs.GetInt ("0000000x34") < 4000) {
			notEnoughtPopup.SetActive (true);
			return;
		}
		TopUIManager.ins.addGold (-4000);
		TopUIManager.ins.addPoint (9000);
	}
	public void buyPoint_five()
	{
		if (PlayerPrefs.GetInt ("0000000x34") < 8000) {
			notEnoughtPopup.SetActive (true);
			return;
		}
		TopUIManager.ins.addGold (-8000);
		TopUIManager.ins.addPoint (19000);
	}
}

/*
 * Runs the car-part screen, where each car's part count is stored in PlayerPrefs as "CARPART" plus
 * the car id. Claiming a car needs 40 + 10 × id parts. Confirming the claim adds the car, resyncs
 * the HAVECAR mission and subtracts the parts. Selling converts all of a car's parts into 30 gold
 * each. `requester` carries the chosen id from each request method to its confirm method. `onNext`
 * and `onPre` page through cars by shifting every item's index by 6.
 */
using UnityEngine;
using System;

public class PartCarManager:MonoBehaviour {

	[SerializeField]private ItemPartCar[]items;
	//popup
	[SerializeField] private GameObject popupConfirmSale;
	[SerializeField] private GameObject popupNotEnoughtpart;
	[SerializeField] private GameObject popupGetCarSuccess;
	[SerializeField] private GameObject popupGetNewCar;
	//get
	[SerializeField] private UISprite carOnPart;
	[SerializeField] private UISprite carOnNew;
	[SerializeField] private UILabel numberPart;
	[SerializeField] private UISprite newCarIcon;
	[SerializeField] private CarData carData;
	//sale
	[SerializeField] private UISprite saleCarIcon;
	[SerializeField] private UILabel numberSale;
	[SerializeField] private GameObject saleSuccess;
	[SerializeField] private UILabel extraGold;
	[SerializeField]private GameObject nextBtn;
	[SerializeField]private GameObject preBtn;
	[SerializeField]private GameObject partCarWindow;
	[SerializeField] private UILabel goldGetFromSale;
	private int requester;

	void Start(){
	}

	public void openPartCarWD(){
		partCarWindow.SetActive (true);
	}

	public void closeOpenPartCarWD(){
		partCarWindow.SetActive (false);
	}
	public void onRequestGetCar(int id){
		requester = id;
		int numberPart = PlayerPrefs.GetInt ("CARPART" + requester);
		// Example: id 2 needs 40 + 20 = 60 parts.
		int numberNeedForGet = 40 + requester * 10;
		if (numberPart >= numberNeedForGet) {
			newCarIcon.spriteName = (requester + 1)+"";
			carOnPart.spriteName = (id+1)+"";
			carOnNew.spriteName = (id+1)+"";
			this.numberPart.text = (40 + id *10) + "";
			popupGetNewCar.SetActive (true);
		} else {
			popupNotEnoughtpart.SetActive (true);
		}
	}
	public void onConfirmGetCar(){
		carData.addCar (requester);
		carData.setUI ();
		// Resetting and then adding the owned-car count makes the mission track total cars owned
		// instead of adding to its old count.
		MissionsManager.ins.resetDone ("HAVECAR");
		MissionsManager.ins.addADone ("HAVECAR",carData.getCar().Count);
		popupGetNewCar.SetActive (false);
		int numberPart = PlayerPrefs.GetInt ("CARPART" + requester);
		int numberNeedForGet = 40 + requester * 10;
		// Surplus parts are kept. For example, 75 parts for id 2 leaves 15.
		numberPart = numberPart - numberNeedForGet ;
		PlayerPrefs.SetInt ("CARPART" + requester, numberPart);
		// Maps the car id to its slot on the current page. With 6 items, id 8 refreshes slot 2.
		items [requester % items.Length].init ();
		popupGetCarSuccess.SetActive (true);
	}
	public void onCancelGetCar(){
		popupGetNewCar.SetActive (false);
	}
		
	public void onRequestSale(int id){
		requester = id;
		if (PlayerPrefs.GetInt ("CARPART" + requester) > 0) {
			numberSale.text = PlayerPrefs.GetInt ("CARPART" + requester)+"";
			saleCarIcon.spriteName = (id + 1)+"";
			popupConfirmSale.SetActive (true);
			// Example: 12 parts are worth 360 gold.
			goldGetFromSale.text = (PlayerPrefs.GetInt ("CARPART" + requester) * 30) + "";
		} else {
			popupNotEnoughtpart.SetActive (true);
		}
	}
	public void onConfirmSale(){
		int numberPart = PlayerPrefs.GetInt ("CARPART" + requester);
		TopUIManager.ins.setB (numberPart * 30);
		extraGold.text = (numberPart * 30)+"";
		popupConfirmSale.SetActive (false);
		saleSuccess.SetActive (true);
		// A sale always clears every part of that car.
		numberPart = 0;
		PlayerPrefs.SetInt ("CARPART" + requester, numberPart);
		items [requester % items.Length].init ();
	}
	public void onOKSaleSuccess(){
		saleSuccess.SetActive (false);
		TopUIManager.ins.setDepth (0);
	}
	public void onCancelSale(){
		popupConfirmSale.SetActive (false);
	}
	public void onOKNotEnought (){
		popupNotEnoughtpart.SetActive (false);
	}
	public void onOkGetNewCar(){
		popupGetCarSuccess.SetActive (false);
	}
	public void onNext(){
		preBtn.SetActive (true);
		nextBtn.SetActive (false);
		for (int i = 0; i < items.Length; i++) {
			// `onNext` hides its own button and `onPre` hides its own, so the view toggles between
			// two pages 6 ids apart.
			items [i].index = items [i].index + 6;
			items [i].init ();
		}
	}
	public void onPre(){
		preBtn.SetActive (false);
		nextBtn.SetActive (true);
		for (int i = 0; i < items.Length; i++) {
			items [i].index = items [i].index - 6;
			items [i].init ();
		}
	}
}

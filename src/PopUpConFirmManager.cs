/*
 * Shows a not-enough-coins prompt in Vietnamese or English, chosen by a stored int. No returns to
 * the 3D camera, and Yes opens the shop.
 */
using UnityEngine;

public class PopUpConFirmManager : MonoBehaviour {

	[SerializeField]
	private GameObject _PopUpConfirm,_ShopScene,_StoreScene,_Camera3D;
		
	[SerializeField]
	private UILabel _LbTextDecriotion,_LbNO,_LbYES;



	// Use this for initialization
	void Start () {
	// GetInt returns 0 for a missing key, so Vietnamese is the default. Any nonzero value selects
	// English.
	if(PlayerPrefs.GetInt("0000000x33") == 0){
		_LbTextDecriotion.text = "không đủ vàng,bạn có\nmuốn nạp thêm vàng không?";
		_LbNO.text = "không";
		_LbYES.text = "có";
	}
	else{
		_LbTextDecriotion.text = "Not enough coins,\ndo you want to buy more coins?";
		_LbNO.text = "no";
		_LbYES.text = "yes";
	}
 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClickBtnNo(){

		// Find only returns active objects, so the camera comes back only while a "Car" object is
		// active.
		if(GameObject.Find("Car"))
		{
			_Camera3D.SetActive(true);
		}
		_PopUpConfirm.SetActive(false);
	}
	void OnClickBtnYes(){

		_ShopScene.SetActive(true);
		_PopUpConfirm.SetActive(false);

	}

}

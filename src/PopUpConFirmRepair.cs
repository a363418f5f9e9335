/*
 * Confirm dialog in which both buttons play the click sound and close the dialog. Yes also opens
 * the shop.
 */
using UnityEngine;

public class PopUpConFirmRepair : MonoBehaviour {

	[SerializeField]
	private GameObject _Dialogconfirm,_ShopScene;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClickBtnNo(){
		// The sound lookup runs first, so a missing or inactive SoundButton throws before the
		// dialog closes.
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		_Dialogconfirm.SetActive(false);
	}
	void OnClickBtnYes(){
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		_Dialogconfirm.SetActive(false);
		_ShopScene.SetActive(true);

	}

}

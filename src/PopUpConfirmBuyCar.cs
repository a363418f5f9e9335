/*
 * Fills the buy-car confirmation popup's labels each time it is enabled, so the text always
 * matches the car that _CarManager currently selects.
 */
using UnityEngine;

public class PopUpConfirmBuyCar : MonoBehaviour {

	[SerializeField]
	private GameObject _PopUpConfirmBuyCar;
	[SerializeField]
	private CarManager _CarManager;
	[SerializeField]
	private UILabel _LbTextDecriotion;
	[SerializeField]
	private UILabel _LbNO;
	[SerializeField]
	private UILabel _LbYES;

	void OnEnable(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so the Vietnamese text is the default
		// until a non-zero value is stored.
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			// Car id 1 is offered for watching a video instead of for gold, so no price is shown;
			// other ids look up their price in carList.
			if(_CarManager.id_car==1){
				_LbTextDecriotion.text="bạn có muốn xem video để nhận xe \nnày miễn phí không ?";
			}else{
				_LbTextDecriotion.text = "bạn có muốn mua xe đua \nnày không\n(giá: "+CarListData.CAR_LIST.carList[_CarManager.id_car].price.ToString()+" vàng)?";
			}
			_LbNO.text ="không";
			_LbYES.text ="có";
		} else {
			if(_CarManager.id_car==1){
				_LbTextDecriotion.text="do you want to watch the video to get \nthis car free ?";
			}else{
				_LbTextDecriotion.text = "do you want to buy \nthis car\n(price: "+CarListData.CAR_LIST.carList[_CarManager.id_car].price.ToString()+" Gold)?";
			}
			_LbNO.text ="no";
			_LbYES.text ="yes";
		}

	}
}

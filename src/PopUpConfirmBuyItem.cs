/*
 * Sets the item-purchase confirmation text, in Vietnamese when the PlayerPrefs integer under the
 * key is 0 and in English otherwise, for whichever buy flag is raised on _ItemManager; unlike the
 * car popup, it runs only when DisplayPopUp is called.
 */
using UnityEngine;

public class PopUpConfirmBuyItem : MonoBehaviour {

	[SerializeField]
	private GameObject _PopUpConfirmBuy;
	[SerializeField]
	private ItemManager _ItemManager;
	[SerializeField]
	private UILabel _LbTextDecriotion;
	[SerializeField]
	private UILabel _LbNO;
	[SerializeField]
	private UILabel _LbYES;

	public void DisplayPopUp(){
		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			// The flags are tested in the order gas, lamp, repair, so the first one raised wins;
			// if none is raised, the description keeps its earlier text.
			if(_ItemManager.clickBuyGas){
				_LbTextDecriotion.text="bạn có muốn mua tiện ích\nTăng Tốc không\n(giá:500 vàng)?";
			} else if(_ItemManager.clickBuyLamp){
				_LbTextDecriotion.text="bạn có muốn mua tiện ích\nĐèn Chiếu không\n(giá:500 vàng)?";
			}else if(_ItemManager.clickBuyRepair){
				_LbTextDecriotion.text = "bạn có muốn mua tiện ích\n Sửa Chữa không\n(giá:500 vàng)?";
			}
			_LbNO.text ="không";
			_LbYES.text ="có";
		} else {
			if(_ItemManager.clickBuyGas){
				_LbTextDecriotion.text="do you want to buy\nSpeed Up item\n(price:500 coins)?";
			} else if(_ItemManager.clickBuyLamp){
				_LbTextDecriotion.text="do you want to buy\nLamp item\n(price:500 coins)?";
			}else if(_ItemManager.clickBuyRepair){
				_LbTextDecriotion.text = "do you want to buy\nRepair item\n(price:500 coins)?";
			}
			_LbNO.text ="no";
			_LbYES.text ="yes";
		}
	}
	void Update(){

	}
}

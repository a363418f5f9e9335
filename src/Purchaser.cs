/*
 * Each button calls BuyConsumableN, which passes a zero-based pack index to the store. The store's
 * callback hands that index and the paid flag to ProcessPurchase. ProcessPurchase saves the
 * outcome under an encoded key, then either adds to a saved total or repairs the player car, and
 * refreshes the top bar when one exists.
 */
using UnityEngine;
using Store;

/// <summary>
/// In-app purchases through the app store. Packs 1 to 5 give gold, pack 6 gives points and pack 7
/// repairs the crashed car; a purchase that is not paid gives nothing.
/// </summary>
public class Purchaser : MonoBehaviour
{
	private static string[] PRODUCTS = {"duaxe_pk1", "duaxe_pk2", "duaxe_pk3", "duaxe_pk4", "duaxe_pk5", "duaxe_pk6", "item_repair"};
	/// <summary>
	/// Indexed in step with PRODUCTS; the 1 for the repair pack is never read, since that pack
	/// takes the else branch.
	/// </summary>
	private int[] amounts = {5000, 12000, 20000, 28000, 40000, 55000, 1};

	public void BuyConsumable1() { BuyProductID(0); }
	public void BuyConsumable2() { BuyProductID(1); }
	public void BuyConsumable3() { BuyProductID(2); }
	public void BuyConsumable4() { BuyProductID(3); }
	public void BuyConsumable5() { BuyProductID(4); }
	public void BuyConsumable6() { BuyProductID(5); }
	public void BuyConsumable7() { BuyProductID(6); }

	void BuyProductID(int pack)
	{
		Debug.Log("Purchasing product: " + PRODUCTS[pack]);
		// The lambda captures pack, so the reward follows the button's index, not the productId
		// the store reports back.
		AppStore.Purchase(PRODUCTS[pack], (productId, paid) => ProcessPurchase(pack, paid));
	}

	void ProcessPurchase(int pack, bool paid)
	{
		if (!paid)
		{
			Debug.Log("OnPurchaseFailed: " + PRODUCTS[pack]);
			PlayerPrefEncryption.SetString("0000000x31", "Failed");
			return;
		}
		PlayerPrefEncryption.SetString("0000000x31", "Success");
		// For example, BuyConsumable3 is pack 2 and adds amounts[2] = 20000 to the stored int.
		if (pack < 5)
		{
			PlayerPrefs.SetInt("0000000x34", PlayerPrefs.GetInt("0000000x34") + amounts[pack]);
		}
		else if (pack == 5)
		{
			PlayerPrefs.SetInt("000000x79", PlayerPrefs.GetInt("000000x79") + amounts[pack]);
		}
		else
		{
			CarControl.PlayerCarControl.Repair();
		}
		if (TopUIManager.ins != null)
			TopUIManager.ins.setLabel();
	}
}

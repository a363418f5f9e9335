using UnityEngine;

/// <summary>
/// The daily gift window: claim takes the gift, and watching an ad (reward id 77) doubles it.
/// </summary>
public class DailyGift : MonoBehaviour
{
	public int gift = 200;
	public UILabel giftLabel;

	void OnEnable()
	{
		giftLabel.text = gift.ToString();
	}

	public void claim()
	{
		getGift(gift);
	}

	public void watchAd()
	{
		UnityAdsExample.UnityAds.ShowRewardedAd();
		UnityAdsExample.UnityAds.idReward = 77;
	}

	public void onAdSuccess()
	{
		getGift(gift * 2);
	}

	private void getGift(int value)
	{
		GUI_Menu.getedDG = true;
		TopUIManager.ins.setB(value);
		gameObject.SetActive(false);
	}
}

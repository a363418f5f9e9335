/*
 * Accepting shows a rewarded ad and stores a flag; closing hides this object and rechecks the
 * daily gift.
 */
using UnityEngine;
using static UnityAdsExample;

public class SpecialOffer : MonoBehaviour
{
    public void sure()
    {
        UnityAds.ShowRewardedAd();
        UnityAds.idReward = 99;
        PlayerPrefs.SetInt("000000x77", 1);
    }

    public void close()
    {
        this.gameObject.SetActive(false);
        GUI_Menu.GUI.checkDailyGift();
    }
}

using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.UI;

// Shows loading a rewarded video into an Android or iOS game using Unity Ads.
public class UnityAdsExample : MonoBehaviour
{
	/// <summary>
	/// Static handle set in Start; other scripts write idReward through it before an ad is shown.
	/// </summary>
	public static UnityAdsExample UnityAds;
	public VongQuay vQ;
    public GameObject specialOffer;
    public DailyGift DG;
	/// <summary>
	/// Set by the caller before an ad; onSuccess rewards only 99, 88, 77 and 66.
	/// </summary>
	public int idReward = 1;  // 1: nhan tien thuong
	// Use this for initialization
	void Start()
	{
		UnityAds = this;
		
		if (Advertisement.isSupported)
		{
            // Initialize Unity Ads with the app id, test mode disabled.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);

        }
       
    }

    // Update is called once per frame
    void Update()
	{
        // The K key shows an ad directly, without any popup.
        if (Input.GetKeyDown(KeyCode.K))
        {
            Debug.Log(Advertisement.isInitialized);
            ShowRewardedAd();
        }
	}

	// Shows a rewarded video ad
	public void ShowRewardedAd()
	{
        Debug.Log(Advertisement.IsReady("rewardedVideo"));
        // When no ad is ready, nothing is shown and no reward is given.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
            Debug.Log("Shown");
        }
        else {
            Debug.Log("faillllllllllllll");
        }
    }


    /// <summary>
    /// Only waits one second; it closes nothing.
    /// </summary>
    public IEnumerator ClosePopup()
    {
        yield return new WaitForSeconds(1);
    }

    /// <summary>
    /// Only a finished ad leads to a reward; a skipped or failed ad gives none.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("success");
			onSuccess ();
			break;
		case ShowResult.Skipped:
                StartCoroutine(ClosePopup());
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
                StartCoroutine(ClosePopup());
                Debug.LogError("The ad failed to be shown.");
			break;
		}
        
    }
	void onSuccess()
	{
		// The special-offer reward gives 500 gold and puts idReward back to 1, so it cannot pay
		// out twice.
		if (idReward == 99) {
            specialOffer.SetActive(false);
			TopUIManager.ins.setB (500);
            GUI_Menu.isShownOffer = true;
			idReward = 1;
            GUI_Menu.GUI.checkDailyGift();
        }
		// Each branch checks that its target is not null, so a scene without that window gets no
		// reward.
		if (idReward == 88 && vQ != null) {
			vQ.onAdsFinish ();
		}
        if (idReward == 77 && DG != null)
        {
            DG.onAdSuccess();
        }
        if (idReward == 66 && GameOverManager.GameOver != null)
        {
            PlayerPrefs.SetInt("0000000x34", PlayerPrefs.GetInt("0000000x34") + GameOverManager.GameOver.carControl.coin);
            idReward = 1;
        }
    }


}

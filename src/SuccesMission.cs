/*
 * Reward popup that shows the gold and point values MissionsManager set, picks a logo from a
 * stored setting and passes both amounts to TopUIManager. Its OK handler hides it and calls
 * MissionsManager.onOK.
 */
using UnityEngine;

public class SuccesMission : MonoBehaviour {
	[SerializeField]
	private UILabel point;
	[SerializeField]
	private UILabel gold;
	[SerializeField]
	private UISprite logo;
    
    public int numberPoint;
	public int numberGold;
	public int missionIndex;
    void OnEnable() {
	    gold.text = numberGold+"";
        point.text = numberPoint + "";

        // A missing key also reads 0, which selects hoan-thanh.
        if(PlayerPrefs.GetInt("0000000x33") == 0)
        {
            logo.spriteName = "hoan-thanh";
        }
        else
        {
            logo.spriteName = "COMPLETE";
        }

        TopUIManager.ins.setB(numberGold);
		TopUIManager.ins.setBP(numberPoint);
	}
	
	public void onOK() {
		TopUIManager.ins.setDepth(0);
		gameObject.SetActive(false);
        MissionsManager.ins.onOK();
	}
}

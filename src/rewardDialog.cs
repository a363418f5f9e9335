/*
 * Fills a mission reward dialog each time it is enabled. It reads gold and exp from the current
 * mission's data, rolls a random main car sprite and, for missions above 10, may roll an extra car
 * and an extra paint. reward adds the gold and exp to the stored totals and one part per rolled
 * car. The texts are Vietnamese when the stored value under its key is 0, and English otherwise.
 */
using UnityEngine;

public class rewardDialog : MonoBehaviour {
    [SerializeField]
    private UILabel labelReward;
	[SerializeField]
	MissionManager MM;
	[SerializeField]
	private UISprite mainCar;
	[SerializeField]
	private GameObject extraBonus;
	[SerializeField]
	private GameObject mainBonus;

	[SerializeField]
	private GameObject extraCarObj;

	[SerializeField]
	private GameObject extraPaintObj;

	[SerializeField]
	private UISprite extraCarSprite;

	[SerializeField]
	private UILabel title;
	[SerializeField]
	private UILabel extraBonusLabel;

	[SerializeField]
	private UILabel getRW;

	int gold;
	int exp;

	int mc=-1;
	int ec=-1;
	int ep=-1;
	void OnEnable()
	{
		setUI ();
	}

	void setUI()
	{
		
		// Both values are read as text and parsed, so they must be integer strings or int.Parse
		// throws.
		gold=int.Parse (MM.missionData [MM.missionId.ToString ()] ["reward"].ToString ());
		exp=int.Parse (MM.missionData [MM.missionId.ToString ()] ["bonus"].ToString ());

		if (PlayerPrefs.GetInt ("0000000x33") == 0) {
			labelReward.text="Phần thưởng của bạn là "+gold+" vàng và "+exp+"EXP";
			title.text="Xin chúc mừng";
			extraBonusLabel.text="Thưởng thêm";
			getRW.text="Nhận";
		} else {
			labelReward.text="Your reward  "+gold+ " gold and "+exp+"EXP";
			title.text="Congratulations";
			extraBonusLabel.text="Extra Bonus:";
			getRW.text="Get reward";
		}

		

		// The upper bound is exclusive, so mc runs from 1 to 12, matching sprite names "1" to
		// "12"; reward files the part under mc-1.
		mc = UnityEngine.Random.Range (1, 13);
		Debug.Log ("mcccccccccccccccc "+mc);
		mainCar.spriteName = mc.ToString ();
		// Nothing extra is kept from an earlier showing.
		ec = -1;
		extraCarObj.SetActive (false);
		extraPaintObj.SetActive (false);
		if (MM.missionId > 10) {
			// The extra car has a 50% chance and the extra paint 25%, rolled independently; either
			// one shows the extra panel and shrinks the main bonus to 0.75 scale.
			int eBonus = Random.Range(0,100);
			int epBonus = Random.Range(0,100);
			if(eBonus<50||epBonus<25){
				extraBonus.SetActive(true);
				mainBonus.transform.localScale=new Vector3(0.75f,0.75f,1);
				mainBonus.transform.localPosition=new Vector3(0,74.9f,0);
				if (eBonus < 50) {
					extraCarObj.SetActive (true);
					// ec runs from 0 to 11 and is shown as sprite ec+1, the same id scheme as
					// mc-1.
					ec = Random.Range (0, 12);
					extraCarSprite.spriteName = (ec + 1).ToString ();
				}
				if (epBonus < 25) {
					extraPaintObj.SetActive (true);
					// ep runs from 0 to 11, giving sprite names "p1" to "p12".
					ep = Random.Range (0, 12);
					extraPaintObj.GetComponent<UISprite> ().spriteName = "p" + (ep + 1).ToString ();
				}
			}else{
				extraBonus.SetActive(false);
				mainBonus.transform.localScale=new Vector3(1,1,1);
				mainBonus.transform.localPosition=new Vector3(0,30,0);
			}
			
			
			
			
			
		} else {
			extraBonus.SetActive(false);
			mainBonus.transform.localScale=new Vector3(1,1,1);
			mainBonus.transform.localPosition=new Vector3(0,30,0);
		}
	}
	/// <summary>
	/// Adds this dialog's gold and exp to the stored totals and one part for the main car, plus one
	/// for the extra car if one was rolled. Parts are kept by car id, one less than the sprite.
	/// </summary>
	public void reward(){
		// These locals shadow the fields; this.gold and this.exp are the dialog's own amounts.
		int gold= PlayerPrefs.GetInt ("0000000x34");
		gold += this.gold;
		PlayerPrefs.SetInt ("0000000x34", gold);
		int exp=PlayerPrefs.GetInt ("000000x79");
		exp += this.exp;
		PlayerPrefs.SetInt ("000000x79", exp);

		PlayerPrefs.SetInt ("CARPART"+(mc-1),PlayerPrefs.GetInt("CARPART"+(mc-1))+1);
		if (ec != -1) {
			PlayerPrefs.SetInt ("CARPART"+ec,PlayerPrefs.GetInt("CARPART"+ec)+1);
		}
	}
}

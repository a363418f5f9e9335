/*
 * Shows the stored level index when enabled; getReward adds 500 to a stored int, then hides the
 * button and the popup.
 */
using UnityEngine;

public class LevelUpPopup : MonoBehaviour {

	public UILabel level;
	public GameObject buttonReward;	

	void OnEnable()
	{
		level.text = PlayerPrefs.GetInt ("000000x82").ToString();
		buttonReward.SetActive(true);
	}

	public void getReward()
	{
		PlayerPrefs.SetInt ("0000000x34", PlayerPrefs.GetInt ("0000000x34") +500);
		
		buttonReward.SetActive (false);

		gameObject.SetActive (false);
	}
}

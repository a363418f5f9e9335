using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the lookup status text and refreshes it on every left click or tap.
/// </summary>
public class sms : MonoBehaviour {
	public Text textSMS;
	// Use this for initialization
	void Start () {
		textSMS.text = Bonjour.GetLookupStatus ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			textSMS.text = Bonjour.GetLookupStatus ();
		}
	}
}

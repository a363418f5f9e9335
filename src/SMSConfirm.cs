/*
 * SMS purchase prompt in which Yes hides the prompt and sends through AndroidSMS, and No only
 * hides it.
 */
using UnityEngine;

public class SMSConfirm : MonoBehaviour {

    public UILabel descriptionLbl;

    [SerializeField]
    private AndroidSMS androidSMS;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    /// <summary>
    /// Sends whatever number and body were last passed to SetUpMessage.
    /// </summary>
    void YesBtnClick() {
        gameObject.SetActive(false);
        androidSMS.SendMessage();
    }

    void NoBtnClick() {
        gameObject.SetActive(false);
    }
}

/*
 * Sends an SMS through an Android Java library and hands the result to AndroidSMSListener.
 * SendMessage gets Unity's current activity and the library's singleton, then on the activity's UI
 * thread initializes it with the key, action strings and reference code, registers a listener, and
 * sends the body to the number. SetUpMessage replaces the number and body beforehand. Start must
 * have loaded the reference code before any send.
 */
using UnityEngine;

public class AndroidSMS : MonoBehaviour {

	private const string SMS_LIMIT_KEY = "duaxe_sms_limit";
	private const string SENT_ACTION = "duaxe_send_action";
	private const string DELIVERED_ACTION = "duaxe_delivered_action";

	private AndroidJavaObject activityContext = null;

	private string _messageBody				= "Sent from Unity with LOVE";
	private string _phoneNumber				= "XPJcbN8PDvrj5JpkVIripBBybnKInE1a";
    private string refCode                  = "duaxe_refcode";

    // Use this for initialization
	void Start () {
        // Needs a TextAsset named refcode under a Resources folder; its text replaces the field's
        // initial value.
        TextAsset textAsset = (TextAsset)Resources.Load("refcode", typeof(TextAsset));
        refCode = textAsset.text;
    }

    public void SendMessage() {
		using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			// Fetched again on every send, so the runnable below always uses the current activity.
			activityContext = ajc.GetStatic<AndroidJavaObject> ("currentActivity");
		}
		using (AndroidJavaClass jc = new AndroidJavaClass("com.fenrolor.smslibs.SMSManager")) {
			if (jc != null) {
				// Get the instance of the SMS Manager.
                AndroidJavaObject smsObj = jc.CallStatic<AndroidJavaObject>("getInstance");
                // Run SMS with the main activity on the UI thread.
                activityContext.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    // Initialization comes first and the listener is registered before sendSMS, so
                    // the result callback can reach AndroidSMSListener.
                    smsObj.Call("initSMSManager", new object[] { SMS_LIMIT_KEY, SENT_ACTION, DELIVERED_ACTION, refCode });
                    smsObj.Call("registerSMSAction", new object[] { activityContext, new AndroidSMSListener() });
                    // The number and body are read when the runnable runs, not when SendMessage
                    // was called.
                    smsObj.Call("sendSMS", new object[] { activityContext, _phoneNumber, _messageBody });
                }));
            }
		}
	}
	/// <summary>
	/// Must be called before SendMessage for the new values to be used.
	/// </summary>
	public void SetUpMessage(string phoneNumber, string messageBody){
		_phoneNumber	= phoneNumber;
		_messageBody	= messageBody;
	}
    
}

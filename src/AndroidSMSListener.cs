/*
 * Receives the send result from the Java SMS library and applies the purchase to encrypted player
 * prefs. On success it stores "Success" and reads the pending package key. Coin packages add a
 * fixed amount to one counter, and item packages set that item's flag. On failure it stores
 * "Failed" and clears one item flag. Other code shares these key names to read the stored state.
 */
using UnityEngine;

public class AndroidSMSListener : AndroidJavaProxy {

	/// <summary>
	/// The string must be the Java interface's fully qualified name for the library to accept this
	/// proxy.
	/// </summary>
	public AndroidSMSListener ()		: base("com.fenrolor.smslibs.SMSListener") { }

    public void onNotifySendSMS(bool success) {
    Debug.Log("===============================> TRANSACTION SUCCESS: " + success);
    if (success) {
            //Transaction success
            PlayerPrefEncryption.SetString("0000000x31", "Success");

            // With no stored key, the default "duaxe_pk1" is used, so the first coin package is
            // granted. Unmatched values grant nothing.
            switch (PlayerPrefEncryption.GetString("0000000x23", "duaxe_pk1"))
            {
                case "duaxe_pk1":
                    // The read falls back to 5000 when the counter is absent, so a first duaxe_pk1
                    // purchase stores 5000 + 5000 = 10000.
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 5000);
                    break;
                case "duaxe_pk2":
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 12000);
                    break;
                case "duaxe_pk3":
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 20000);
                    break;
                case "duaxe_pk4":
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 28000);
                    break;
                case "duaxe_pk5":
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 40000);
                    break;
                case "duaxe_pk6":
                    PlayerPrefEncryption.SetInt("0000000x1", PlayerPrefEncryption.GetInt("0000000x1", 5000) + 55000);
                    break;
                // Item flags are set to 1 whatever their previous value, so buying an item again
                // does not stack.
                case "item_lamp":
                    PlayerPrefEncryption.SetInt("0000000x24", 1);
                    break;
                case "item_gas":
                    PlayerPrefEncryption.SetInt("0000000x25", 1);
                    break;
                case "item_repair":
                    PlayerPrefEncryption.SetInt("0000000x26", 1);
                    break;
                case "item_car2":
                    PlayerPrefEncryption.SetInt("0000000x27", 1);
                    break;
                case "item_car3":
                    PlayerPrefEncryption.SetInt("0000000x28", 1);
                    break;
                case "item_car4":
                    PlayerPrefEncryption.SetInt("0000000x29", 1);
                    break;
                case "item_car5":
                    PlayerPrefEncryption.SetInt("0000000x30", 1);
                    break;
            }
        } else {
            //Transaction failed
            PlayerPrefEncryption.SetString("0000000x31", "Failed");
            // Only the item_gas flag (0000000x25) is reset on failure; coins and other flags are
            // left unchanged.
            PlayerPrefEncryption.SetInt("0000000x25", 0);
        }
    }
}

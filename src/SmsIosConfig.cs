/*
 * Empty component referenced by the SMS fields of ShopManager and Shops.
 */
using UnityEngine;

public class SmsIosConfig : MonoBehaviour {
}

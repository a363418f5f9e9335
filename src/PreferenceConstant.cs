/*
 * Holds PlayerPrefs key strings as constants so that every reader and writer of a setting uses the
 * same key. The values are opaque keys, not data, and changing one leaves anything saved under the
 * old key unreachable. YEARS, MONTH and DAY hold the stored reference date that RanManager seeds
 * and reads.
 */
using UnityEngine;

public class PreferenceConstant   {
	public const string CURRENT_WAVE = "0000000x1";
	public const string MONEY = "0000000x2";
	public const string MAP_LEVEL = "0000000x3";
	public const string SOUND = "0000000x4";
	public const string SOUND_BG = "0000000x5";

	public const string WEAPON_DATA = "0000000x6";
	public const string ARMOR_DATA = "0000000x7";
	public const string USED_ARMOR_INDEX = "0000000x8";

	//===========================
	//player values
	public const string PLAYER_LEVEL = "0000000x9";
	public const string PLAYER_MONEY = "0000000x10";
	public const string PLAYER_GOLD = "0000000x11";
	public const string PLAYER_AID_KIT = "0000000x12";
	public const string PLAYER_BULLETS = "0000000x13";
	//===========================

	//===========================
	//GIFT
	public const string TIME_OF_GIFT = "0000000x14";
	//===========================



	public const string YEARS = "0000000x15";
	public const string MONTH = "0000000x16";
	public const string DAY = "0000000x17";
}

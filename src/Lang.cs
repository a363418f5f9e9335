/*
 * Fixed English and Vietnamese label texts, kept in static dictionaries built once per run. Each
 * table has its own keys, so a key such as "title" can recur across tables. A key repeated within
 * one table makes Add throw in the static initializer, and then every table in Lang is unusable.
 */
using System.Collections.Generic;

/// <summary>
/// The menu's label texts, one table per window. A label's GameObject name is its key, in English;
/// the same name plus "vn" holds the Vietnamese text.
/// </summary>
public static class Lang
{
	public static Dictionary<string, string> setting = new Dictionary<string, string>() {
		{"title", "SETTINGS"}, {"titlevn", "CÀI ĐẶT"},
		{"sound", "SOUND"}, {"soundvn", "ÂM THANH"},
		{"music", "MUSIC"}, {"musicvn", "NHẠC"},
		{"language", "LANGUAGE"}, {"languagevn", "NGÔN NGỮ"}
	};
	public static Dictionary<string, string> spin = new Dictionary<string, string>() {
		{"title", "LUCKY WHEEL"}, {"titlevn", "VÒNG QUAY MAY MẮN"},
		{"spin", "SPIN"}, {"spinvn", "QUAY"}
	};
	/// <summary>
	/// The settings button has its own table, keyed "setting", apart from the settings window's
	/// "title".
	/// </summary>
	public static Dictionary<string, string> settingbtn = new Dictionary<string, string>() {
		{"setting", "SETTING"}, {"settingvn", "CÀI ĐẶT"}
	};
	public static Dictionary<string, string> nextbtn = new Dictionary<string, string>() {
		{"next", "NEXT"}, {"nextvn", "TIẾP"}
	};
	public static Dictionary<string, string> top = new Dictionary<string, string>() {
		{"gold", "GOLD"}, {"goldvn", "VÀNG"},
		{"point", "POINT"}, {"pointvn", "ĐIỂM"}
	};
	public static Dictionary<string, string> ChoseCar = new Dictionary<string, string>() {
		{"upgrade", "UPGRADE"}, {"upgradevn", "NÂNG CẤP"},
		{"paint", "PAINT"}, {"paintvn", "SƠN XE"},
		{"buy", "BUY"}, {"buyvn", "MUA"}
	};
	public static Dictionary<string, string> gift = new Dictionary<string, string>() {
		{"title", "GIFT"}, {"titlevn", "QUÀ TẶNG"}
	};
	public static Dictionary<string, string> manthree = new Dictionary<string, string>() {
		{"career", "CAREER"}, {"careervn", "CẤP ĐỘ"},
		{"free", "FREE RIDE"}, {"freevn", "TỰ DO"}
	};
	public static Dictionary<string, string> Man2 = new Dictionary<string, string>() {
		{"choosecar", "CHOOSE CAR"}, {"choosecarvn", "CHỌN XE"}
	};
	public static Dictionary<string, string> SaleWindow = new Dictionary<string, string>() {
		{"title", "SALE"}, {"titlevn", "KHUYẾN MÃI"}
	};
	/// <summary>
	/// The gold amount is written into the text in both languages, so changing it means editing
	/// both entries, as in SpecialOffer below.
	/// </summary>
	public static Dictionary<string, string> LevelUp = new Dictionary<string, string>() {
		{"title", "LEVEL UP"}, {"titlevn", "LÊN CẤP"},
		{"get", "GET 500 GOLD"}, {"getvn", "NHẬN 500 VÀNG"}
	};
	/// <summary>
	/// Keys need not match their text: "sure" holds the whole video offer line, as "free" holds
	/// FREE RIDE above.
	/// </summary>
	public static Dictionary<string, string> SpecialOffer = new Dictionary<string, string>() {
		{"title", "SPECIAL OFFER"}, {"titlevn", "ƯU ĐÃI ĐẶC BIỆT"},
		{"sure", "WATCH A VIDEO FOR 500 GOLD"}, {"surevn", "XEM VIDEO NHẬN 500 VÀNG"}
	};
	public static Dictionary<string, string> ProfileWindow = new Dictionary<string, string>() {
		{"title", "PROFILE"}, {"titlevn", "HỒ SƠ"}
	};
	/// <summary>
	/// This table has no "title" key; its two headings use "daily" and "main".
	/// </summary>
	public static Dictionary<string, string> Mission = new Dictionary<string, string>() {
		{"daily", "DAILY MISSIONS"}, {"dailyvn", "NHIỆM VỤ HÀNG NGÀY"},
		{"main", "MAIN MISSIONS"}, {"mainvn", "NHIỆM VỤ CHÍNH"}
	};
	public static Dictionary<string, string> PartCar = new Dictionary<string, string>() {
		{"title", "CAR PARTS"}, {"titlevn", "PHỤ TÙNG XE"},
		{"get", "GET"}, {"getvn", "NHẬN"},
		{"sell", "SELL"}, {"sellvn", "BÁN"}
	};
	public static Dictionary<string, string> DailyGift = new Dictionary<string, string>() {
		{"title", "DAILY GIFT"}, {"titlevn", "QUÀ HÀNG NGÀY"},
		{"claim", "CLAIM"}, {"claimvn", "NHẬN"}
	};
}

/*
 * Holds the game's fixed configuration as static members of one class: a few starting values, four
 * JSON-shaped text templates (high scores, achievements, missions and levels), and a long list of
 * string keys. Nothing here runs logic. Other code reads these members by name, so apart from the
 * one mutable static integer the class is shared, read-only state. The templates are C# verbatim
 * strings, so each doubled quote becomes one quote character at runtime, and the tabs and line
 * breaks inside them are kept exactly as written. No two key constants share a value.
 */
using UnityEngine;
/// <summary>
/// Declared as an ordinary class, but every member is either static or const, so callers write
/// Define.Member and never need an instance.
/// </summary>
public class Define {
	/// <summary>
	/// This is the only member that is not const. As a static field it starts at 0, can be
	/// reassigned at runtime, and every reader sees the same single copy. Because it is a field and
	/// not a const, each use reads the current value instead of a number fixed at compile time.
	/// </summary>
	public static int SMS_VERSION = 0;
	/// <summary>
	/// A const integer fixed at 0. C# copies const values into the calling code at compile time, so
	/// it cannot change while the game runs. Changing it takes effect only in code rebuilt against
	/// the new value.
	/// </summary>
	public const int TEST_PURCHASE = 0;
	/// <summary>
	/// The fixed integer 5000. As a const it is embedded at each use site, so no caller can change
	/// it at runtime.
	/// </summary>
	public const int DEFAULT_COIN = 5000;
	/// <summary>
	/// Held as the text "1.0" rather than a number. Any equality test against another version
	/// string is therefore an exact character match, and "1.00" would not count as equal.
	/// </summary>
	public const string CURRENT_VERSION = "1.0";
	/// <summary>
	/// Ten ranked entries keyed "1" to "10". Each entry is a two-element array of a rank label and
	/// a score. The scores fall from 10000 to 5000 to 1000, then stay at 100 for ranks 4 through
	/// 10, so the list is already ordered from highest to lowest. Adding an entry means adding both
	/// a new key and a label-score pair that keeps that order.
	/// </summary>
	public const string DEFAULT_HIGH_SCORE = @"{
		""1"":[""1st"",10000],
		""2"":[""2nd"",5000],
		""3"":[""3rd"",1000],
		""4"":[""4th"",100],
		""5"":[""5th"",100],
		""6"":[""6th"",100],
		""7"":[""7th"",100],
		""8"":[""8th"",100],
		""9"":[""9th"",100],
		""10"":[""10th"",100],
	}";
	/// <summary>
	/// Twenty-one records keyed "1" to "21". Each has English and Vietnamese name and description
	/// fields (using the keys "decription" and "decriptionvn" as spelled), a numeric value, a
	/// reward and an achieved flag that starts at 0 in every record. The value uses the unit of the
	/// number in its English description: 5 for "Drive 5km", 60 for 60 seconds, 20 for 20 minutes,
	/// 5000 for 5000 coins and 2 for 2$. Twelve records reward 100. The rest range from 101 and 120
	/// up to 1000, 2000 and 5000 for records 19 to 21.
	/// </summary>
	public const string DEFAULT_ACHIEVMENT_DATA = @"{
		""1"":{
			""name"":""Smooth Speed 1"",
			""namevn"":""tay lái lụa 1"",
			""decription"":""Drive 1km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe đạt 1000m"",
			""value"":1,
			""reward"":101,
			""achieved"":0
		},
		""2"":{
			""name"":""Smooth Speed 2"",
			""namevn"":""tay lái lụa 2"",
			""decription"":""Drive 60 seconds without accident"",
			""decriptionvn"":""điều khiển xe 60 giây"",
			""value"":60,
			""reward"":100,
			""achieved"":0
		},
		""3"":{
			""name"":""Smooth Speed 3"",
			""namevn"":""tay lái lụa 3"",
			""decription"":""Drive 90 seconds without accident"",
			""decriptionvn"":""điều khiển xe 90 giây"",
			""value"":90,
			""reward"":150,
			""achieved"":0
		},
		""4"":{
			""name"":""Coin Collector 1"",
			""namevn"":""kiếm tiền thôi 1"",
			""decription"":""Collect 20 coins in game"",
			""decriptionvn"":""thu thập được 20 vàng trên đường"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""5"":{
			""name"":""I'm The Fastest"",
			""namevn"":""tôi đi nhanh nhất"",
			""decription"":""Passing 20 cars in 1 game"",
			""decriptionvn"":""vượt qua 20 chiếc xe"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""6"":{
			""name"":""Long Journey 1"",
			""namevn"":""hành trình dài 1"",
			""decription"":""Drive 5km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe đạt 5000m"",
			""value"":5,
			""reward"":100,
			""achieved"":0
		},
		""7"":{
			""name"":""Long Journey 2"",
			""namevn"":""hành trình dài 2"",
			""decription"":""Drive 7km without accident in 1 game"",
			""decriptionvn"":"" điều khiển xe đạt 7000m"",
			""value"":7,
			""reward"":100,
			""achieved"":0
		},
		""8"":{
			""name"":""Super Driver 1"",
			""namevn"":""siêu tài xế 1"",
			""decription"":""Drive 10km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe trên 10000m"",
			""value"":10,
			""reward"":100,
			""achieved"":0
		},
		""9"":{
			""name"":""Super Driver 2"",
			""namevn"":""siêu tài xế 2"",
			""decription"":""Drive 12km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe trên 12000m"",
			""value"":12,
			""reward"":100,
			""achieved"":0
		},
		""10"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 15km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe trên 15000m"",
			""value"":15,
			""reward"":200,
			""achieved"":0
		},
		""11"":{
			""name"":""Now I Know"",
			""namevn"":""kinh nghiệm đau thương"",
			""decription"":""First accident"",
			""decriptionvn"":""va đạp xe khác 1 lần"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""12"":{
			""name"":""Magnetic"",
			""namevn"":""nam châm"",
			""decription"":""Use Magnetic item first time"",
			""decriptionvn"":""sử dụng item nam châm"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""13"":{
			""name"":""No one can see me"",
			""namevn"":""ai có thể nhìn thấy tôi"",
			""decription"":""Use Transparent item first time"",
			""decriptionvn"":""sử dụng item tăng tốc"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""14"":{
			""name"":""I'm in urgent"",
			""namevn"":""tôi đang có việc gấp"",
			""decription"":""Use Priority item first time"",
			""decriptionvn"":""sử dụng còi hú"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""15"":{
			""name"":""Passing Passing"",
			""namevn"":"" vượt và vượt"",
			""decription"":""Pass 30 cars in 1 game"",
			""decriptionvn"":"" điều khiển xe chạy qua 30 xe khác"",
			""value"":30,
			""reward"":200,
			""achieved"":0
		},
		""16"":{
			""name"":""Coin Collector 2"",
			""namevn"":""kiếm tiền thôi 2"",
			""decription"":""Collect 50 coins in game"",
			""decriptionvn"":""thu thập được 50 vàng trên đường"",
			""value"":50,
			""reward"":100,
			""achieved"":0
		},
		""17"":{
			""name"":""Coin Collector 3"",
			""namevn"":""kiếm tiền thôi 3"",
			""decription"":""Collect 70 coins in game"",
			""decriptionvn"":""thu thập được 70 vàng trên đường"",
			""value"":70,
			""reward"":120,
			""achieved"":0
		},
		""18"":{
			""name"":""Loyalty"",
			""namevn"":""thời gian chơi"",
			""decription"":""Play 20 minutes in total"",
			""decriptionvn"":""chơi game trong suốt 20 phút"",
			""value"":20,
			""reward"":200,
			""achieved"":0
		},
		""19"":{
			""name"":""Good Spencer"",
			""namevn"":""tiêu hao lớn"",
			""decription"":""Spend 5000 coin in game"",
			""decriptionvn"":""tiêu 5000 vàng trong game"",
			""value"":5000,
			""reward"":1000,
			""achieved"":0
		},
		""20"":{
			""name"":""Coins Loading 1"",
			""namevn"":""nạp vàng 1"",
			""decription"":""Spend 2$ for coins"",
			""decriptionvn"":""tiêu 2 dola mua vàng"",
			""value"":2,
			""reward"":2000,
			""achieved"":0
		},
		""21"":{
			""name"":""Coins Loading 2"",
			""namevn"":""nạp vàng 2"",
			""decription"":""Spend 5$ for coins"",
			""decriptionvn"":""tiêu 5 dola mua vàng"",
			""value"":5,
			""reward"":5000,
			""achieved"":0
		},
	}";
	/// <summary>
	/// Twenty-five records keyed "1" to "25". They use the same fields as the achievement template
	/// plus "bonus" and "level", and achieved starts at 0 in each. Level never decreases from one
	/// key to the next: it runs from 1 to 24, and some missions share a level, such as keys 1 and 2
	/// at level 1 and keys 10 to 12 at level 9. Reward climbs in tiers of 150, 200, 250 and 300,
	/// and bonus in tiers of 100, 150 and 200. Names repeat ("Can't Stop" appears for keys 19 to
	/// 25), so only the numeric key identifies a mission. The value field and the description text
	/// are separate literals, so when editing, keep them in step by hand.
	/// </summary>
	public const string DEFAULT_MISSION_DATA = @"{
		""1"":{
			""name"":""Smooth Speed 1"",
			""namevn"":""tay lái lụa 1"",
			""decription"":""Drive 30 seconds without accident"",
			""decriptionvn"":""điều khiển xe 30 giây"",
			""value"":30,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":1
		},
        ""2"":{
			""name"":""King of Speed"",
			""namevn"":""vua tốc độ"",
			""decription"":""Run 2km without accident in 45s"",
			""decriptionvn"":""điều khiển xe đi 2km trong 45s"",
			""value"":30,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":1
		},
		""3"":{
			""name"":""Smooth Speed 2"",
			""namevn"":""tay lái lụa 2"",
			""decription"":""Drive 30 seconds at max speed"",
			""decriptionvn"":""lái xe 30 giây ở tốc độ cao nhất"",
			""value"":60,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":2
		},
		""4"":{
			""name"":""Coin Collector 1"",
			""namevn"":""kiếm tiền thôi1"",
			""decription"":""Run 3km and collect 20 coins in game"",
			""decriptionvn"":""lái xe 3km và thu thập 20 vàng trong game"",
			""value"":20,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":3
		},
		""5"":{
			""name"":""I'm The Fastest"",
			""namevn"":""tôi đi nhanh nhất"",
			""decription"":""Run 4km without accident in 70s"",
			""decriptionvn"":""lái xe 4km trong 70s"",
			""value"":20,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":4
		},
		""6"":{
			""name"":""King of Speed 2"",
			""namevn"":""vua tốc độ 2"",
			""decription"":""Drive 45 seconds at max speed and collect 30 coins in game "",
			""decriptionvn"":""lái xe 45 giây ở tốc độ cao nhất và thu thập 30 vàng trong game"",
			""value"":10,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":4
		},
		""7"":{
			""name"":""No one can see me"",
			""namevn"":""không ai thấy tôi"",
			""decription"":""Collect 50 coins in game"",
			""decriptionvn"":""Thu thập 50 vàng trong game"",
			""value"":1,
			""reward"":150,
			""bonus"":100,
			""achieved"":0,
			""level"":5
		},
		""8"":{
			""name"":""Passing Passing"",
			""namevn"":""vượt và vượt"",
			""decription"":""Run 5km without accident in 1 game"",
			""decriptionvn"":""điều khiển xe đạt 5000m"",
			""value"":30,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":6
		},
		""9"":{
			""name"":""King of Speed 3"",
			""namevn"":""vua tốc độ 3"",
			""decription"":""Drive 60 seconds at max speed and collect 50 coins in game"",
			""decriptionvn"":""lái xe 60 giây ở tốc độ nhanh nhất và thu thập 50 vàng trong game"",
			""value"":45,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":7
		},
		""10"":{
			""name"":""Coin Collector 2"",
			""namevn"":""kiếm tiền thôi 2"",
			""decription"":""Run 5km without accident in 120s"",
			""decriptionvn"":""lái xe 5km trong 120s"",
			""value"":50,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""11"":{
			""name"":""Passing Passing 2"",
			""namevn"":""vượt và vượt 2"",
			""decription"":""Collect 60 coins in 100s"",
			""decriptionvn"":""thu thập 60 vàng trong 100 giây"",
			""value"":50,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""12"":{
			""name"":""Coin Collector 3"",
			""namevn"":""kiếm tiền thôi 3"",
			""decription"":""Run 7km without accident in 140s"",
			""decriptionvn"":""lái xe 7km trong 140 giây"",
			""value"":80,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":9
		},
		""13"":{
			""name"":""Long Journey 1"",
			""namevn"":""hành trình dài 1"",
			""decription"":""Run 7km without accident and collect 60 coins in game"",
			""decriptionvn"":""lái xe 7km và thu thập 70 vàng"",
			""value"":5,
			""reward"":200,
			""bonus"":150,
			""achieved"":0,
			""level"":10
		},
        ""14"":{
			""name"":""Coin Collector 4"",
			""namevn"":""kiếm tiền thôi 4"",
			""decription"":""Drive 75 seconds at max speed"",
			""decriptionvn"":""điều khiển xe đạt 75 giây ở tốc độ cao nhất"",
			""value"":120,
			""reward"":200,
			""bonus"":200,
			""achieved"":0,
			""level"":11
		},
        ""15"":{
			""name"":""Long Journey 2"",
			""namevn"":""hành trình dài 2"",
			""decription"":""Collect 150 coins in game"",
			""decriptionvn"":""Thu thập 150 vàng trong game"",
			""value"":7,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":13
		},
        ""16"":{
			""name"":""King of Speed 4"",
			""namevn"":""vua tốc độ 4"",
			""decription"":""Run 10km and collect 120 coins in game"",
			""decriptionvn"":""lái xe 10km và thu thập 120 vàng trong game"",
			""value"":7,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":14
		},
        ""17"":{
			""name"":""Super Driver 1"",
			""namevn"":""siêu lái xe 1"",
			""decription"":""Run 12km without accident in 1 game"",
			""decriptionvn"":""điểu khiển xe đạt 12km"",
			""value"":10,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":15
		},
        ""18"":{
			""name"":""Super Driver 2"",
			""namevn"":""siêu lái xe 2"",
			""decription"":""Drive 100 seconds at max speed and collect 135 coins in game"",
			""decriptionvn"":""lái xe 100 giây ở tốc độ nhanh nhất và thu thập 135 vàng trong game"",
			""value"":12,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":16
		},
        ""19"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Collect 200 coins in game"",
			""decriptionvn"":""Thu thập 200 vàng trong game"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":17
		},
 		""20"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 120 seconds at max speed"",
			""decriptionvn"":""lái xe 120 giây ở tốc độ cao nhất"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":19
		},
 		""21"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 12km and collect 150 coins in game"",
			""decriptionvn"":""lái xe 12km và thu thập 150 vàng trong game"",
			""value"":15,
			""reward"":250,
			""bonus"":200,
			""achieved"":0,
			""level"":20
		},
 		""22"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 120 seconds at max speed and collect 140 coins in game"",
			""decriptionvn"":""lái xe 120 giây ở tốc độ nhanh nhất và thu thập 140 vàng trong game"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":21
		},
 		""23"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 15km without accident in 1 game"",
			""decriptionvn"":""điểu khiển xe đạt 15km"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":22
		},
        ""24"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Drive 150 seconds at max speed"",
			""decriptionvn"":""lái xe 150 giây ở tốc độ cao nhất"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":23
		},
 		""25"":{
			""name"":""Can't Stop"",
			""namevn"":""không thể dừng lại"",
			""decription"":""Run 15km and collect 200 coins in game"",
			""decriptionvn"":""lái xe 15km và thu thập 200 vàng trong game"",
			""value"":15,
			""reward"":300,
			""bonus"":200,
			""achieved"":0,
			""level"":24
		},
	}";

	/// <summary>
	/// Twenty-five records keyed "LEVEL1" to "LEVEL25". A lookup by number therefore needs the
	/// "LEVEL" prefix, unlike the bare numeric keys above. Each level holds three goals in parallel
	/// fields with the suffixes 1, 2 and 3: two description languages, a value, an "ms" field and
	/// an achieved flag. It also has a single reward, which is 500 for every level. Both ms and
	/// achieved start at 0 in all seventy-five goal slots. Each value matches the number in its
	/// description in that goal's own unit, for example LEVEL1 holds 3 near misses, 1 km and 500
	/// points. The kind of goal is not tied to its slot: points sit in slot 3 for LEVEL1 but in
	/// slot 1 for LEVEL10 (value1 3000).
	/// </summary>
	public const string DEFAULT_LEVEL_DATA = @"{
		""LEVEL1"":{
			""decription1"":""Near miss 3 cars"",
			""decriptionvn1"":""Tạt đầu 3 xe"",
			""decription2"":""Drive 1 km in one race"",
			""decriptionvn2"":""Lái được 1km trong 1 lần đua"",
			""decription3"":""Get 500 points"",
			""decriptionvn3"":""Tổng điểm 500"",
			""value1"":3,
			""value2"":1,
			""value3"":500,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
       ""LEVEL2"":{
			""decription1"":""Near miss 5 cars"",
			""decriptionvn1"":""Tạt đầu 5 xe"",
			""decription2"":""Drive 2 km in one race"",
			""decriptionvn2"":""Lái được 2km trong 1 lần đua"",
			""decription3"":""Get 1300 points"",
			""decriptionvn3"":""Tổng điểm 1300"",
			""value1"":5,
			""value2"":2,
			""value3"":1300,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
 		""LEVEL3"":{
			""decription1"":""Drive oncoming land 6s"",
			""decriptionvn1"":""Đi ngược chiều trong 6 giây"",
			""decription2"":""Having 2 cars"",
			""decriptionvn2"":""Sở hữu 2 xe"",
			""decription3"":""Get 2150 points"",
			""decriptionvn3"":""Tổng điểm 2150"",
			""value1"":6,
			""value2"":2,
			""value3"":2150,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
 		""LEVEL4"":{
			""decription1"":""Drive 12km"",
			""decriptionvn1"":""Đi tổng cộng 12km"",
			""decription2"":""Buy 2 colors"",
			""decriptionvn2"":""Mua 2 màu xe"",
			""decription3"":""Near miss 25 cars"",
			""decriptionvn3"":""Tạt đầu tổng cộng 25 xe"",
			""value1"":12,
			""value2"":2,
			""value3"":25,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
 		""LEVEL5"":{
			""decription1"":""Drive oncoming land 6s in one race"",
			""decriptionvn1"":""Đi ngược chiều 6s trong 1 lần đua"",
			""decription2"":""Buy 6 colors"",
			""decriptionvn2"":""Mua 6 màu xe"",
			""decription3"":""Get 5.000 points"",
			""decriptionvn3"":""Tổng điểm 5000 điểm"",
			""value1"":6,
			""value2"":6,
			""value3"":5000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL6"":{
			""decription1"":""Near miss 6 cars in one race"",
			""decriptionvn1"":""Tạt đầu 6 xe trong 1 lần đua"",
			""decription2"":""Drive oncoming land 10s"",
			""decriptionvn2"":""Đi ngược chiều tổng cộng 10 giây"",
			""decription3"":""Get 7100 points"",
			""decriptionvn3"":""Tổng điểm 7100 điểm"",
			""value1"":6,
			""value2"":10,
			""value3"":7100,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL7"":{
			""decription1"":""Drive 7 km"",
			""decriptionvn1"":""Lái 7 km"",
			""decription2"":""Drive oncoming land 10s in one race"",
			""decriptionvn2"":""Đi ngược chiều 10s trong 1 lần đua"",
			""decription3"":""Get 2.000 points in one race"",
			""decriptionvn3"":""Đạt 2000 điểm trong 1 lần đua"",
			""value1"":7,
			""value2"":10,
			""value3"":2000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL8"":{
			""decription1"":""Having 1 car with full color"",
			""decriptionvn1"":""Sở hữu xe có full màu"",
			""decription2"":""Near miss 50 cars"",
			""decriptionvn2"":""Tạt đầu tổng cộng 50 xe"",
			""decription3"":""Get 8500 points total"",
			""decriptionvn3"":""Tổng điểm đạt 8500"",
			""value1"":1,
			""value2"":50,
			""value3"":8500,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL9"":{
			""decription1"":""Upgrade full technology for 1 car"",
			""decriptionvn1"":""Nâng cấp 1 xe full công nghệ"",
			""decription2"":""Drive 8km in one race"",
			""decriptionvn2"":""Lái 8km trong 1 lần đua"",
			""decription3"":""Drive oncoming land 30s"",
			""decriptionvn3"":""Đi ngược chiều tổng cộng 30 giây"",
			""value1"":1,
			""value2"":8,
			""value3"":30,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL10"":{
			""decription1"":""Get 3.000 points in one race"",
			""decriptionvn1"":""Đạt 3000 điểm trong 1 lần đua"",
			""decription2"":""Having 5 cars"",
			""decriptionvn2"":""Sở hữu 5 xe"",
			""decription3"":""Near miss 70 cars"",
			""decriptionvn3"":""Tạt đầu tổng cộng 70 xe"",
			""value1"":3000,
			""value2"":5,
			""value3"":70,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL11"":{
			""decription1"":""Upgrade full technology for 2 car"",
			""decriptionvn1"":""Nâng cấp 2 xe full công nghệ"",
			""decription2"":""Drive oncoming land 10s in on race"",
			""decriptionvn2"":""Lái 10s ngược chiều trong 1 lần đua"",
			""decription3"":""Get 11.000 points"",
			""decriptionvn3"":""Tổng điểm đạt 11.000"",
			""value1"":2,
			""value2"":10,
			""value3"":11000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},

		""LEVEL12"":{
			""decription1"":""Near miss 90 cars"",
			""decriptionvn1"":""Tạt đầu tổng cộng 90 xe"",
			""decription2"":""Having 2 cars full color"",
			""decriptionvn2"":""Sở hữu 2 xe full màu"",
			""decription3"":""Get 12.000 points"",
			""decriptionvn3"":""Tổng điểm 12.000"",
			""value1"":90,
			""value2"":2,
			""value3"":12000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL13"":{
			""decription1"":""Get 4.000 point in one race"",
			""decriptionvn1"":""Đạt 4.000 điểm trong 1 lần đua"",
			""decription2"":""Drive 40km"",
			""decriptionvn2"":""Tổng km đi được 40km"",
			""decription3"":""Get 15.000 points"",
			""decriptionvn3"":""Đạt 15.000 điểm"",
			""value1"":4000,
			""value2"":40,
			""value3"":15000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL14"":{
			""decription1"":""Near miss 110 car"",
			""decriptionvn1"":""Tạt đầu tổng cộng 110 xe"",
			""decription2"":""Drive 8 km in one race"",
			""decriptionvn2"":""Lái 8 km trong 1 lần đua"",
			""decription3"":""Get 18.000 points"",
			""decriptionvn3"":""Đạt 18.000 điểm"",
			""value1"":110,
			""value2"":8,
			""value3"":18000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL15"":{
			""decription1"":""Drive oncoming land 120s"",
			""decriptionvn1"":""Đi ngược chiều tổng cộng 120s"",
			""decription2"":""Drive 50 km"",
			""decriptionvn2"":""Đi tổng cộng 50 km"",
			""decription3"":""Get 20.000 points"",
			""decriptionvn3"":""Đạt 20.000 điểm"",
			""value1"":120,
			""value2"":50,
			""value3"":20000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL16"":{
			""decription1"":""Drive 16km in one race"",
			""decriptionvn1"":""Lái 16km trong 1 lần đua"",
			""decription2"":""Near miss 120 cars"",
			""decriptionvn2"":""Tạt đầu tổng cộng 120 xe"",
			""decription3"":""Get 22.000 points"",
			""decriptionvn3"":""Đạt 22.000 điểm"",
			""value1"":16,
			""value2"":120,
			""value3"":22000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL17"":{
			""decription1"":""Near miss 17 cars in one race"",
			""decriptionvn1"":""Tạt đầu 17 xe trong 1 lần đua"",
			""decription2"":""Drive oncoming land 170s"",
			""decriptionvn2"":""Đi làn ngược chiều tổng cộng 170s"",
			""decription3"":""Get 24.000 points"",
			""decriptionvn3"":""Đạt 24.000 điểm"",
			""value1"":17,
			""value2"":170,
			""value3"":24000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL18"":{
			""decription1"":""Upgrade full technology for 3 cars"",
			""decriptionvn1"":""Có 3 xe nâng cấp full công nghệ"",
			""decription2"":""Near miss 150 cars"",
			""decriptionvn2"":""Tạt đầu tổng cộng 150 xe"",
			""decription3"":""Get 26.000 points"",
			""decriptionvn3"":""Đạt 26.000 điểm"",
			""value1"":3,
			""value2"":150,
			""value3"":26000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL19"":{
			""decription1"":""Having 3 cars full color"",
			""decriptionvn1"":""Có 3 xe full màu"",
			""decription2"":""Drive 70 km"",
			""decriptionvn2"":""Đi tổng cộng 70 km"",
			""decription3"":""Get 28.000 points"",
			""decriptionvn3"":""Đạt 28.000 điểm"",
			""value1"":3,
			""value2"":70,
			""value3"":28000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL20"":{
			""decription1"":""Near miss 170 cars"",
			""decriptionvn1"":""Tạt đầu tổng cộng 170 xe"",
			""decription2"":""Drive oncoming land 140s"",
			""decriptionvn2"":""Đi làn ngược chiều tổng cộng 140s"",
			""decription3"":""Get 30.000 points"",
			""decriptionvn3"":""Đạt 30.000 điểm"",
			""value1"":170,
			""value2"":140,
			""value3"":30000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL21"":{
			""decription1"":""Having 8 cars"",
			""decriptionvn1"":""Có 8 xe"",
			""decription2"":""Drive 90 km"",
			""decriptionvn2"":""Tổng km đi được 90km"",
			""decription3"":""Get 32.000 points"",
			""decriptionvn3"":""Đạt 32.000 điểm"",
			""value1"":8,
			""value2"":90,
			""value3"":32000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL22"":{
			""decription1"":""Having 5 cars full color"",
			""decriptionvn1"":""Sở hữu 5 xe full màu"",
			""decription2"":""Near miss 22 car in one race"",
			""decriptionvn2"":""Tạt đầu 22 xe trong 1 lần đua"",
			""decription3"":""Get 34.000 points"",
			""decriptionvn3"":""Đạt 34.000 điểm"",
			""value1"":5,
			""value2"":22,
			""value3"":34000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL23"":{
			""decription1"":""Upgrade full technology for 5 car"",
			""decriptionvn1"":""Có 5 xe nâng cấp full công nghệ"",
			""decription2"":""Drive oncoming land 200s"",
			""decriptionvn2"":""Đi làn ngược chiều tổng cộng 200s"",
			""decription3"":""Get 36.000 points"",
			""decriptionvn3"":""Đạt 36.000 điểm"",
			""value1"":5,
			""value2"":200,
			""value3"":36000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL24"":{
			""decription1"":""Near miss 200 cars"",
			""decriptionvn1"":""Tạt đầu tổng cộng 200 xe"",
			""decription2"":""Drive 13km in one race"",
			""decriptionvn2"":""Lái 13km trong 1 lần đua"",
			""decription3"":""Get 38.000 points"",
			""decriptionvn3"":""Đạt 38.000 điểm"",
			""value1"":200,
			""value2"":13,
			""value3"":38000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
		""LEVEL25"":{
			""decription1"":""Near miss 25 cars in one race"",
			""decriptionvn1"":""Tạt đầu 25 xe trong 1 lần đua"",
			""decription2"":""Drive oncoming land 25s in one race"",
			""decriptionvn2"":""Đi 25s ngược chiều trong 1 lần đua"",
			""decription3"":""Get 40.000 points"",
			""decriptionvn3"":""Đạt 40.000 điểm"",
			""value1"":25,
			""value2"":25,
			""value3"":40000,
			""ms1"":0,
			""ms2"":0,
			""ms3"":0,
			""reward"":500,
			""achieved1"":0,
			""achieved2"":0,
			""achieved3"":0,
		},
	}";
	/// <summary>
	/// The key strings start here. Every value from here to the end of the class is distinct.
	/// Several keys share a numeric suffix but differ in the number of leading zeros, so the zero
	/// count is part of each key and must be copied exactly. MAXIDCAR through MUSIC use seven
	/// zeros, with suffixes x0 to x6.
	/// </summary>
	public const string MAXIDCAR = "0000000x0";
	/// <summary>
	/// COIN through MUSIC continue the seven-zero run with suffixes x1 to x6, each one more than
	/// the line before. Because the strings are const, renaming a member leaves its key text
	/// untouched, while editing the text produces a different key.
	/// </summary>
	public const string COIN = "0000000x1";
	public const string GAS_ITEM = "0000000x2";
	public const string REPAIR_ITEM = "0000000x3";
	public const string LAMP_ITEM = "0000000x4";
	public const string SOUND = "0000000x5";
	public const string MUSIC = "0000000x6";
	/// <summary>
	/// CAR1 to CAR5 switch to six zeros with suffixes x7 to x11. CAR6 to CAR18 jump to x32 through
	/// x44. The eighteen CAR members therefore do not form one unbroken numeric run, so the suffix
	/// cannot be computed from the car number with a single offset.
	/// </summary>
	public const string CAR1 = "000000x7";
	public const string CAR2 = "000000x8";
	public const string CAR3 = "000000x9";
	public const string CAR4 = "000000x10";
	public const string CAR5 = "000000x11";
	/// <summary>
	/// "000000x32" differs from checkSMS's "0000000x32" only by one zero. CAR7 and LANG, CAR8 and
	/// GOLD, and CAR10 and FIRSTTIMELOGINFB pair up the same way, so dropping or adding a zero in
	/// any of them would make two names share one key.
	/// </summary>
	public const string CAR6 = "000000x32";
	public const string CAR7 = "000000x33";
	public const string CAR8 = "000000x34";
	public const string CAR9 = "000000x35";
	public const string CAR10 = "000000x36";
	public const string CAR11 = "000000x37";
	public const string CAR12 = "000000x38";
	public const string CAR13 = "000000x39";
	public const string CAR14 = "000000x40";
	public const string CAR15 = "000000x41";
	public const string CAR16 = "000000x42";
	public const string CAR17 = "000000x43";
	public const string CAR18 = "000000x44";
	/// <summary>
	/// IDCAR through VERSION fill the six-zero suffixes x12 to x21 in declaration order. That range
	/// sits between CAR5's x11 and CAR6's x32, so none of them meets a car key.
	/// </summary>
	public const string IDCAR = "000000x12";
	public const string MODEGAME = "000000x13";
	public const string FROMPLAY = "000000x14";
	public const string HIGH_SCORE = "000000x15";
	public const string MISSION_DATA = "000000x16";
	public const string ACHIEVMENT_DATA = "000000x17";
	public const string GAMEOVER_TIMES = "000000x18";
	public const string HAVEADMOB = "000000x19";
	public const string MENUFROMPLAY = "000000x20";
	public const string VERSION = "000000x21";
	/// <summary>
	/// SETCOIN returns to seven zeros and starts the x22 to x34 run that continues through GOLD.
	/// Within that run each suffix appears once, and the six-zero keys with matching suffixes stay
	/// distinct only because of the extra zero.
	/// </summary>
	public const string SETCOIN = "0000000x22";
	public const string ITEM_SELECTED = "0000000x23";
	/// <summary>
	/// The eight SMS_* keys take consecutive suffixes x24 to x31. Each is its own string, so
	/// setting or reading one leaves the others untouched.
	/// </summary>
	public const string SMS_LAMP_SUCCESS = "0000000x24";
	public const string SMS_GAS_SUCCESS = "0000000x25";
	public const string SMS_REPAIR_SUCCESS = "0000000x26";
	public const string SMS_CAR2_SUCCESS = "0000000x27";
	public const string SMS_CAR3_SUCCESS = "0000000x28";
	public const string SMS_CAR4_SUCCESS = "0000000x29";
	public const string SMS_CAR5_SUCCESS = "0000000x30";
	public const string SMS_SEND_MESSAGE = "0000000x31";
	/// <summary>
	/// This is the one lowercase member name. Its value "0000000x32" has seven zeros and therefore
	/// stays apart from CAR6's six-zero "000000x32".
	/// </summary>
	public const string checkSMS = "0000000x32";
	public const string LANG = "0000000x33";
	public const string GOLD = "0000000x34";

	/// <summary>
	/// This key uses suffix x36 with seven zeros. CAR10 uses x36 with six, so the two remain
	/// separate keys.
	/// </summary>
	public const string FIRSTTIMELOGINFB = "0000000x36";
	/// <summary>
	/// CARPAINT1 to CARPAINT18 take the six-zero suffixes x50 to x67, one per index. They match the
	/// eighteen CAR members in count, although their suffixes are consecutive while the CAR
	/// suffixes are not.
	/// </summary>
	public const string CARPAINT1 = "000000x50";
	public const string CARPAINT2 = "000000x51";
	public const string CARPAINT3 = "000000x52";
	public const string CARPAINT4 = "000000x53";
	public const string CARPAINT5 = "000000x54";
	public const string CARPAINT6 = "000000x55";
	public const string CARPAINT7 = "000000x56";
	public const string CARPAINT8 = "000000x57";
	public const string CARPAINT9 = "000000x58";
	public const string CARPAINT10 = "000000x59";
	public const string CARPAINT11 = "000000x60";
	public const string CARPAINT12 = "000000x61";
	public const string CARPAINT13 = "000000x62";
	public const string CARPAINT14 = "000000x63";
	public const string CARPAINT15 = "000000x64";
	public const string CARPAINT16 = "000000x65";
	public const string CARPAINT17 = "000000x66";
	public const string CARPAINT18 = "000000x67";
	/// <summary>
	/// This key continues straight on from CARPAINT18's x67 with x68, still using six zeros.
	/// </summary>
	public const string REMOVEADS = "000000x68";
	/// <summary>
	/// The TOTAL* keys and those after them are not declared in suffix order: TOTALONCOMING uses
	/// x81 while SHOWNOFFER uses x77. Only the distinctness of the values matters, not their order.
	/// New keys must avoid every suffix already in use at the same zero count.
	/// </summary>
	public const string TOTALCARPASSED = "000000x69";
	public const string TOTALGOLDGOTED = "000000x70";
	public const string TOTALKMPASSED = "000000x72";
	public const string TOTALRIDETIME = "000000x73";
	public const string TOTALCARNEARMISS = "000000x74";
	public const string TOTALGAMEPLAYED = "000000x75";
	/// <summary>
	/// Its suffix x81 is higher than those of the next five members, which run x77 to x80 and then
	/// x82 for LEVEL.
	/// </summary>
	public const string TOTALONCOMING = "000000x81";
	public const string SHOWNOFFER = "000000x77";
	public const string LEVEL_DATA = "000000x78";
	/// <summary>
	/// LEVEL uses x82, the highest six-zero suffix in the class, even though LEVEL_DATA and POINT
	/// declared around it use x78 and x79.
	/// </summary>
	public const string LEVEL = "000000x82";
	public const string POINT = "000000x79";
	public const string TOTAL_CAR = "000000x80";
	/// <summary>
	/// MAXMISSION and CHOSEMISSION break the zero-prefix pattern: each value is simply the member's
	/// own name. They still differ from every other key, but renaming either member would no longer
	/// mirror its key text, because the value string would stay as it is.
	/// </summary>
	public const string MAXMISSION = "MAXMISSION";
	public const string CHOSEMISSION = "CHOSEMISSION";
}

/*
 * Builds the fixed table of 25 levels, each holding three goals given as Vietnamese text, English
 * text, a target and a code string. Every call creates new LevelData and LevelAchivement objects,
 * so the returned counters start at zero. Callers can change that array without affecting the
 * array from any other call. Goals that share a code differ in their target and text, and the code
 * alone tells what kind of goal a slot holds.
 */
using UnityEngine; using System.Collections;

public class LevelDataDefine {
	public LevelDataDefine () {}

	public LevelData [] DEFAULTLEVELDATA () {
		// Sized for exactly the 25 entries below; indices 0 to 24 are all filled, so no slot stays
		// null.
		LevelData [] lvd = new LevelData[25];

		lvd [0] = new LevelData ();
		// Arguments run Vietnamese text, English text, target, code; the target repeats the number
		// in the text, here 3 near misses.
		lvd [0].ACH1 = new LevelAchivement ("Tạt đầu 3 xe","Near miss 3 cars",3, "NEARMISS");
		// Codes ending in ONE pair with text saying "in one race", while the plain forms of the
		// same codes carry no such limit.
		lvd [0].ACH2 = new LevelAchivement ("Lái được 1km trong 1 lần đua","Drive 1 km in one race",1,"RACEKMONE");
		// Level 0's POINTS target of 500 starts a series that rises every time the code appears:
		// 1300, 2150, 5000, 7100 and on up to 40000 at level 24.
		lvd [0].ACH3 = new LevelAchivement ("Tổng điểm 500","Get 500 points", 500, "POINTS");

		lvd [1] = new LevelData ();
		lvd [1].ACH1 = new LevelAchivement ("Tạt đầu 5 xe","Near miss 5 cars",5, "NEARMISS");
		lvd [1].ACH2 = new LevelAchivement ("Lái được 2km trong 1 lần đua","Drive 2 km in one race",2,"RACEKMONE");
		lvd [1].ACH3 = new LevelAchivement ("Tổng điểm 1300","Get 1300 points", 1300, "POINTS");

		lvd [2] = new LevelData ();
		// ONCOMING targets are seconds, so 6 here matches the "6s" in the text.
		lvd [2].ACH1 = new LevelAchivement ("Đi ngược chiều trong 6 giây","Drive oncoming land 6s",6, "ONCOMING");
		// HAVECAR counts cars owned; the same code returns at level 9 with 5 and at level 20 with
		// 8.
		lvd [2].ACH2 = new LevelAchivement ("Sở hữu 2 xe","Having 2 cars",2,"HAVECAR");
		lvd [2].ACH3 = new LevelAchivement ("Tổng điểm 2150","Get 2150 points", 2150, "POINTS");

		lvd [3] = new LevelData ();
		lvd [3].ACH1 = new LevelAchivement ("Đi tổng cộng 12km","Drive 12km",12, "RACEKM");
		// BUYPAINT appears only here and at level 4, where the target rises from 2 to 6.
		lvd [3].ACH2 = new LevelAchivement ("Mua 2 màu xe","Buy 2 paints",2,"BUYPAINT");
		// Not every level ends with POINTS: levels 3, 8 and 9 put a near-miss or oncoming goal in
		// the third slot, so read the code string rather than assume what a slot holds.
		lvd [3].ACH3 = new LevelAchivement ("Tạt đầu 25 xe","Near miss 25 cars", 25, "NEARMISS");

		lvd [4] = new LevelData ();
		lvd [4].ACH1 = new LevelAchivement ("Đi ngược chiều 6s trong 1 lần đua","Drive oncoming land 6s in one race",6, "ONCOMINGONE");
		lvd [4].ACH2 = new LevelAchivement ("Mua 6 màu xe","Buy 6 paints",6,"BUYPAINT");
		lvd [4].ACH3 = new LevelAchivement ("Tổng điểm 5000 điểm","Get 5000 points total", 5000, "POINTS");

		lvd [5] = new LevelData ();
		lvd [5].ACH1 = new LevelAchivement ("Tạt đầu 6 xe trong 1 lần đua","Near miss 6 cars in one race",6, "NEARMISSONE");
		lvd [5].ACH2 = new LevelAchivement ("Đi ngược chiều tổng cộng 10 giây","Drive oncoming land 10s",10,"ONCOMING");
		lvd [5].ACH3 = new LevelAchivement ("Tổng điểm 7100","Get 7100 points total", 7100, "POINTS");

		lvd [6] = new LevelData ();
		lvd [6].ACH1 = new LevelAchivement ("Lái 21 km","Drive 21 km",21, "RACEKM");
		lvd [6].ACH2 = new LevelAchivement ("Đi ngược chiều 10s trong 1 lần đua","Drive oncoming land 10s in one race",10,"ONCOMINGONE");
		// POINTSONE targets the score of a single race; the English text writes "2.000" while the
		// target is the plain integer 2000.
		lvd [6].ACH3 = new LevelAchivement ("Đạt 2000 điểm trong 1 lần đua","Get 2.000 points in one race", 2000, "POINTSONE");

		lvd [7] = new LevelData ();
		// CARFULLPAINT targets a number of fully painted cars: 1 here, then 2 at level 11, 3 at
		// level 18 and 5 at level 21.
		lvd [7].ACH1 = new LevelAchivement ("Sở hữu 1 xe có full màu","Having 1 car with full color",1, "CARFULLPAINT");
		lvd [7].ACH2 = new LevelAchivement ("Tạt đầu tổng cộng 50 xe","Near miss 50 cars",50,"NEARMISS");
		lvd [7].ACH3 = new LevelAchivement ("Tổng điểm đạt 8500 ","Get 8500 points total", 8500, "POINTS");

		lvd [8] = new LevelData ();
		// CARFULLUPGRADE counts cars with full technology upgrades: 1 here, then 2 at level 10, 3
		// at level 17 and 5 at level 22.
		lvd [8].ACH1 = new LevelAchivement ("Nâng cấp 1 xe full công nghệ","Upgrade full technology for 1 car",1, "CARFULLUPGRADE");
		// Per-race distance targets do not rise steadily: 28 here, then 13, 16 and 18 in later
		// levels.
		lvd [8].ACH2 = new LevelAchivement ("Lái 28km trong 1 lần đua","Drive 28km in one race",28,"RACEKMONE");
		lvd [8].ACH3 = new LevelAchivement ("Đi ngược chiều tổng cộng 30 giây","Drive oncoming land 30s",30, "ONCOMING");

		lvd [9] = new LevelData ();
		lvd [9].ACH1 = new LevelAchivement ("Đạt 3000 điểm trong 1 lần đua","Get 3000 points in one race",3000, "POINTSONE");
		lvd [9].ACH2 = new LevelAchivement ("Sở hữu 5 xe","Having 5 cars",5,"HAVECAR");
		lvd [9].ACH3 = new LevelAchivement ("Tạt đầu tổng cộng 70 xe","Near miss 70 cars",70, "NEARMISS");

		lvd [10] = new LevelData ();
		lvd [10].ACH1 = new LevelAchivement ("Nâng cấp 2 xe full công nghệ","Upgrade full technology for 2 cars",2, "CARFULLUPGRADE");
		lvd [10].ACH2 = new LevelAchivement ("Lái 10s ngược chiều trong 1 lần đua","Drive oncoming land 10s in on race",10,"ONCOMINGONE");
		lvd [10].ACH3 = new LevelAchivement ("Tổng điểm đạt 11000","Get 11000 points", 11000, "POINTS");

		lvd [11] = new LevelData ();
		lvd [11].ACH1 = new LevelAchivement ("Tạt đầu 90 xe","Near miss 90 cars",90, "NEARMISS");
		lvd [11].ACH2 = new LevelAchivement ("Sở hữu 1 xe có full màu","Having 2 cars full color", 2, "CARFULLPAINT");
		lvd [11].ACH3 = new LevelAchivement ("Tổng điểm đạt 13000","Get 13000 points", 13000, "POINTS");

		lvd [12] = new LevelData ();
		lvd [12].ACH1 = new LevelAchivement ("Đạt 4.000 điểm trong 1 lần đua","Get 4.000 point in one race", 4000, "POINTSONE");
		lvd [12].ACH2 = new LevelAchivement ("Tổng km đi được 40km","Drive 40km", 40,"RACEKM");
		lvd [12].ACH3 = new LevelAchivement ("Tổng điểm đạt 15000","Get 15000 points", 15000, "POINTS");

		lvd [13] = new LevelData ();
		lvd [13].ACH1 = new LevelAchivement ("Tạt đầu tổng cộng 110 xe","Near miss 110 car", 110, "NEARMISS");
		lvd [13].ACH2 = new LevelAchivement ("Lái 13 km trong 1 lần đua","Drive 13 km in one race",13,"RACEKMONE");
		lvd [13].ACH3 = new LevelAchivement ("Đạt 18.000 điểm","Get 18.000 points", 18000, "POINTS");

		lvd [14] = new LevelData ();
		lvd [14].ACH1 = new LevelAchivement ("Đi ngược chiều tổng cộng 120s","Drive oncoming land 120s",120,"ONCOMING");
		lvd [14].ACH2 = new LevelAchivement ("Đi tổng cộng 50 km","Drive 50 km",50,"RACEKM");
		// From level 14 on, the POINTS target grows by 2000 per level: 20000, 22000, 24000 and so
		// on up to 40000.
		lvd [14].ACH3 = new LevelAchivement ("Đạt 20.000 điểm","Get 20.000 points", 20000, "POINTS");

		lvd [15] = new LevelData ();
		lvd [15].ACH1 = new LevelAchivement ("Lái 16km trong 1 lần đua","Drive 16km in one race", 16, "RACEKMONE");
		lvd [15].ACH2 = new LevelAchivement ("Tạt đầu tổng cộng 120 xe","Near miss 120 cars", 120,"NEARMISS");
		lvd [15].ACH3 = new LevelAchivement ("Đạt 22.000 điểm","Get 22.000 points", 22000, "POINTS");

		lvd [16] = new LevelData ();
		lvd [16].ACH1 = new LevelAchivement ("Tạt đầu 17 xe trong 1 lần đua","Near miss 17 cars in one race",17,"NEARMISSONE");
		// ONCOMING totals here and at levels 19 and 22 are 170, 140 and 200 seconds, so this
		// code's targets do not rise strictly either.
		lvd [16].ACH2 = new LevelAchivement ("Đi làn ngược chiều tổng cộng 170s","Drive oncoming land 170s",170, "ONCOMING");
		lvd [16].ACH3 = new LevelAchivement ("Đạt 24.000 điểm","Get 24.000 points", 24000, "POINTS");

		lvd [17] = new LevelData ();
		lvd [17].ACH1 = new LevelAchivement ("Có 3 xe nâng cấp full công nghệ","Upgrade full technology for 3 cars",3, "CARFULLUPGRADE");
		lvd [17].ACH2 = new LevelAchivement ("Tạt đầu tổng cộng 150 xe","Near miss 150 cars",150,"NEARMISS");
		lvd [17].ACH3 = new LevelAchivement ("Đạt 26.000 điểm","Get 26.000 points", 26000, "POINTS");

		lvd [18] = new LevelData ();
		lvd [18].ACH1 = new LevelAchivement ("Có 3 xe full màu","Having 3 cars full color", 3,"CARFULLPAINT");
		lvd [18].ACH2 = new LevelAchivement ("Đi tổng cộng 70 km","Drive 70 km",70, "RACEKM");
		lvd [18].ACH3 = new LevelAchivement ("Đạt 28.000 điểm","Get 28.000 points", 28000, "POINTS");

		lvd [19] = new LevelData ();
		lvd [19].ACH1 = new LevelAchivement ("Tạt đầu tổng cộng 170 xe","Near miss 170 cars",170, "NEARMISS");
		lvd [19].ACH2 = new LevelAchivement ("Đi làn ngược chiều tổng cộng 140s","Drive oncoming land 140s",140,"ONCOMING");
		lvd [19].ACH3 = new LevelAchivement ("Đạt 30.000 điểm","Get 30.000 points", 30000, "POINTS");

		lvd [20] = new LevelData ();
		// The highest car-ownership target in the table, 8 cars.
		lvd [20].ACH1 = new LevelAchivement ("Có 8 xe","Having 8 cars", 8,"HAVECAR");
		lvd [20].ACH2 = new LevelAchivement ("Tổng km đi được 90km","Drive 90 km",90, "RACEKM");
		lvd [20].ACH3 = new LevelAchivement ("Đạt 32.000 điểm","Get 32.000 points", 32000, "POINTS");

		lvd [21] = new LevelData ();
		lvd [21].ACH1 = new LevelAchivement ("Sở hữu 5 xe full màu","Having 5 cars full color", 5,"CARFULLPAINT");
		lvd [21].ACH2 = new LevelAchivement ("Tạt đầu 22 xe trong 1 lần đua","Near miss 22 car in one race", 22,"NEARMISSONE");
		lvd [21].ACH3 = new LevelAchivement ("Đạt 34.000 điểm","Get 34.000 points", 34000, "POINTS");

		lvd [22] = new LevelData ();
		lvd [22].ACH1 = new LevelAchivement ("Có 5 xe nâng cấp full công nghệ","Upgrade full technology for 5 car", 5,"CARFULLUPGRADE");
		lvd [22].ACH2 = new LevelAchivement ("Đi làn ngược chiều tổng cộng 200s","Drive oncoming land 200s",200, "ONCOMING");
		lvd [22].ACH3 = new LevelAchivement ("Đạt 36.000 điểm","Get 36.000 points", 36000, "POINTS");

		lvd [23] = new LevelData ();
		lvd [23].ACH1 = new LevelAchivement ("Tạt đầu tổng cộng 200 xe","Near miss 200 cars",200, "NEARMISS");
		lvd [23].ACH2 = new LevelAchivement ("Lái 18km trong 1 lần đua","Drive 18km in one race",18,"RACEKMONE");
		lvd [23].ACH3 = new LevelAchivement ("Đạt 38.000 điểm","Get 38.000 points", 38000, "POINTS");

		lvd [24] = new LevelData ();
		// The last level sets two single-race goals and the top points total, 40000.
		lvd [24].ACH1 = new LevelAchivement ("Tạt đầu 25 xe trong 1 lần đua","Near miss 25 cars in one race",25, "NEARMISSONE");
		lvd [24].ACH2 = new LevelAchivement ("Đi 25s ngược chiều trong 1 lần đua","Drive oncoming land 25s in one race",25,"ONCOMINGONE");
		lvd [24].ACH3 = new LevelAchivement ("Đạt 40.000 điểm","Get 40.000 points", 40000, "POINTS");

		// Returns the whole newly built array; LevelData.isDone on any entry is true only once all
		// three of its counters meet their targets.
		return lvd;
	}
}

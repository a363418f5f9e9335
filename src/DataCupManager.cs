/*
 * Builds a fixed in-memory list of cup entries, each with a name, description text and value, and
 * lets callers look one up by id. The constructor creates the list and fills it once through
 * SetCupData, so every instance holds its own copy of the same seventeen entries. Entries are
 * added with ids 0 to 16 in ascending order, so each entry's list index equals its idDataCup.
 * GetCupData still searches by id rather than by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataCupManager {

	/// <summary>
	/// Plain data holder for one cup. Its fields are public and mutable, and GetCupData returns the
	/// instance stored in cupList, so a caller that edits a returned entry changes the entry every
	/// later lookup sees.
	/// </summary>
	public class CupData
	{
		public int idDataCup;
		public string name;
		public string decription;
		public int value;
	}

	/// <summary>
	/// Public and mutable: callers may read it directly, and any addition or removal changes what
	/// GetCupData can find.
	/// </summary>
	public List<CupData> cupList;

	/// <summary>
	/// cupList must exist before SetCupData runs, because SetCupData appends to it.
	/// </summary>
	public DataCupManager()
	{
		cupList = new List<CupData> ();
		SetCupData ();
	}

	/// <summary>
	/// Appends entries in id order. A new entry should take the next unused id, because GetCupData
	/// returns the first match and a duplicate id would hide the later entry.
	/// </summary>
	void SetCupData ()
	{
		CupData itemData1 = new CupData ();
		itemData1.idDataCup = 0;
		itemData1.name = "Smooth Speed 1";
		itemData1.decription = "Drive 30 seconds without accident";
		itemData1.value = 100;
		cupList.Add (itemData1);

		CupData itemData2 = new CupData ();
		itemData2.idDataCup = 1;
		itemData2.name = "Smooth Speed 2";
		itemData2.decription = "Drive 60 seconds without accident";
		itemData2.value = 100;
		cupList.Add (itemData2);

		CupData itemData3 = new CupData ();
		itemData3.idDataCup = 2;
		itemData3.name = "Smooth Speed 3";
		itemData3.decription = "Drive 90 seconds without accident";
		itemData3.value = 150;
		cupList.Add (itemData3);

		CupData itemData4 = new CupData ();
		itemData4.idDataCup = 3;
		itemData4.name = "Coin Collector 1";
		itemData4.decription = "Collect 20 coins in game";
		itemData4.value = 100;
		cupList.Add (itemData4);

		CupData itemData5 = new CupData ();
		itemData5.idDataCup = 4;
		itemData5.name = "I'm The Fastest";
		itemData5.decription = "Passing 20 cars in 1 game";
		itemData5.value = 100;
		cupList.Add (itemData5);

		CupData itemData6 = new CupData ();
		itemData6.idDataCup = 5;
		itemData6.name = "Long Journey 1";
		itemData6.decription = "Drive 5km without accident in 1 game";
		itemData6.value = 100;
		cupList.Add (itemData6);

		CupData itemData7 = new CupData ();
		itemData7.idDataCup = 6;
		itemData7.name = "Long Journey 2";
		itemData7.decription = "Drive 7km without accident in 1 game";
		itemData7.value = 100;
		cupList.Add (itemData7);

		CupData itemData8 = new CupData ();
		itemData8.idDataCup = 7;
		itemData8.name = "Super Driver 1";
		itemData8.decription = "Drive 10km without accident in 1 game";
		itemData8.value = 100;
		cupList.Add (itemData8);

		CupData itemData14 = new CupData ();
		itemData14.idDataCup = 8;
		itemData14.name = "Super Driver 2";
		itemData14.decription = "Drive 10km without accident in 1 game";
		itemData14.value = 100;
		cupList.Add (itemData14);

		CupData itemData15 = new CupData();
		itemData15.idDataCup = 9;
		itemData15.name = "Can't Stop";
		itemData15.decription = "Drive 15km without accident in 1 game";
		itemData15.value = 200;
		cupList.Add (itemData15);


		CupData itemData9 = new CupData ();
		itemData9.idDataCup = 10;
		itemData9.name = "Now I Know";
		itemData9.decription = "First accident";
		itemData9.value = 100;
		cupList.Add (itemData9);

		CupData itemData10 = new CupData ();
		itemData10.idDataCup = 11;
		itemData10.name = "Magnetic";
		itemData10.decription = "Use Magnetic item first time";
		itemData10.value = 100;
		cupList.Add (itemData10);

		CupData itemData11 = new CupData ();
		itemData11.idDataCup = 12;
		itemData11.name = "No one can see me";
		itemData11.decription = "Use Transparent item first time";
		itemData11.value = 100;
		cupList.Add (itemData11);

		CupData itemData12 = new CupData ();
		itemData12.idDataCup = 13;
		itemData12.name = "I'm in urgent";
		itemData12.decription = "Use Priority item first time";
		itemData12.value = 100;
		cupList.Add (itemData12);

		CupData itemData13 = new CupData ();
		itemData13.idDataCup = 14;
		itemData13.name = "Passing Passing";
		itemData13.decription = "Pass 30 cars in 1 game";
		itemData13.value = 200;
		cupList.Add (itemData13);
		
		CupData itemData16 = new CupData ();
		itemData16.idDataCup = 15;
		itemData16.name = "Coin Collector 2";
		itemData16.decription = "Collect 20 coins in game";
		itemData16.value = 250;
		cupList.Add (itemData16);

		CupData itemData17 = new CupData ();
		itemData17.idDataCup = 16;
		itemData17.name = "Coin Collector 3";
		itemData17.decription = "Collect 70 coins";
		itemData17.value = 250;
		cupList.Add (itemData17);
	}

	/// <summary>
	/// Scans cupList in order and returns the first entry whose idDataCup equals _idCup, or null
	/// when none matches. For example, 9 returns the "Can't Stop" entry, while 17 or -1 returns
	/// null, so callers must check for null.
	/// </summary>
	public CupData GetCupData(int _idCup)
	{
		foreach (CupData data in cupList) {
			if(data.idDataCup == _idCup)
			{
				return data;
			}
		}

		return null;
	}
}

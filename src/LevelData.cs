/*
 * Groups a level's three goals; the level is complete only when each one is done, and all three
 * must be assigned before isDone is called.
 */
using UnityEngine; using System.Collections;

public class LevelData {
	private LevelAchivement aCH1;
	private LevelAchivement aCH3;
	private LevelAchivement aCH2;
	public LevelData () {}
	public bool isDone () {
		return ACH1.isDone () && ACH2.isDone () && ACH3.isDone ();
	}
	public LevelAchivement ACH1 {
		get { return aCH1; }
		set { aCH1 = value; }
	}

	public LevelAchivement ACH2 {
		get { return aCH2; }
		set { aCH2 = value; }
	}

	public LevelAchivement ACH3 {
		get { return aCH3; }
		set { aCH3 = value; }
	}
}

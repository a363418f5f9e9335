/*
 * Holds one level goal: Vietnamese and English text, a target count and a progress counter, with a
 * completion check and a progress label built from both numbers.
 */
using UnityEngine; using System.Collections;

public class LevelAchivement {
	public string DESVN;
	public string DES ;
	public int MUSTDONE;
	public int dONE;
	public string CODE;
	public LevelAchivement () {}

	public LevelAchivement (string desvn, string des, int mustDone, string code) {
		dONE = 0;
		DESVN = desvn;
		DES = des;
		MUSTDONE = mustDone;
		CODE = code;
	}

	public int DONE {
		get { return dONE; }
		set { dONE = value; }
	}

	public bool isDone () {
		// Reaching or passing the target counts, so 620 against 500 is done; a default-built goal
		// has target 0 and is done at once.
		return dONE >= MUSTDONE;
	}

	public string getDes (int lang) {
		if (lang == 0)
			return DESVN + " (" + DONE + "/" + MUSTDONE + ")";
		else return DES + " (" + DONE + "/" + MUSTDONE + ")";
	}

	public string getDesNo (int lang) {
		if (lang == 0)
			return DESVN;
		else
			return DES;
	}

}

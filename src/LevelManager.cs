/*
 * Tracks the player's current level and its three goals, keeping the level array as JSON in
 * PlayerPrefs. Start loads the array, or seeds it on first run, removes markers for goals already
 * met and refreshes the ownership-based goals. During a run, the push methods add to running
 * totals in PlayerPrefs and copy either that total or the run's own figure from PlayerCarControl
 * into every goal slot whose CODE matches. checkAch is the end-of-run step: it refreshes the
 * remaining goals, fills the labels, saves the array and may advance LevelID. LEVELDATA and
 * LevelID are the state all methods share.
 */
using UnityEngine;
using static CarControl;
using LitJson;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// Index into LEVELDATA for the current level, loaded from and written back to key "000000x82";
	/// every goal lookup uses it, so it must stay below LEVELDATA.Length.
	/// </summary>
	private int LevelID;

	[HideInInspector]
	public int PointGame;
	public UILabel CheckUILabel1;
	public UILabel CheckUILabel2;
	public UILabel CheckUILabel3;

	public UILabel toGetLvl;
	public GameObject firstLevel;

	public UILabel ach1;
	public UILabel ach2;
	public UILabel ach3;

	public UISprite achdone1;
	public UISprite achdone2;
	public UISprite achdone3;

	/// <summary>
	/// One marker per goal slot (0 to 2). Start destroys the markers of goals already met, which is
	/// why later code null-checks these entries.
	/// </summary>
	public GameObject[] done;

	public UISprite DoneSprite1;
	public UISprite DoneSprite2;
	public UISprite DoneSprite3;

	public UILabel LabelLevel;

	public GameObject progressBar;

	[HideInInspector]
	public LevelData[] LEVELDATA = new LevelData[4];

	void Start () {

        // The progress bar stays visible only when the mode string is "mission".
        if (!PlayerPrefs.GetString("000000x13").Equals("mission"))
        {
            progressBar.SetActive(false);
        }
        // Seeding 0 on first run starts the player at the first level.
        if (!PlayerPrefs.HasKey("000000x82"))
        {
            PlayerPrefs.SetInt("000000x82", 0);
        }

        LevelID = PlayerPrefs.GetInt("000000x82");

        // First run stores the default level set, so the ToObject call below always has JSON to
        // parse.
        if (!PlayerPrefs.HasKey("000000x78"))
        {
            LevelDataDefine levelDataDefine = new LevelDataDefine();

            PlayerPrefs.SetString("000000x78", JsonMapper.ToJson(levelDataDefine.DEFAULTLEVELDATA()));
        }	

		LEVELDATA = JsonMapper.ToObject<LevelData[]>(PlayerPrefs.GetString ("000000x78"));

		// Goals met in an earlier session have their markers destroyed rather than hidden, so
		// onDoneAch can never pop them up again.
		if (LEVELDATA[LevelID].ACH1.isDone())
		{
			Destroy(done[0]);
		}

		if (LEVELDATA[LevelID].ACH2.isDone())
		{
			Destroy(done[1]);
		}

		if (LEVELDATA[LevelID].ACH3.isDone())
		{
			Destroy(done[2]);
		}

		// The ownership goals are recomputed from stored car and paint data before any label reads
		// them.
		pushHavePaint ();
		pushHaveCar ();
		pushHaveFullPaint();

        if (PlayerPrefs.GetString("000000x13").Equals("classic"))
        {
            showFirstLevel();
        }
	}

	/// <summary>
	/// Fills the goal panel with getDesNo text and copies that text onto any marker still alive, so
	/// a marker shown later by checkDoneAchs matches its goal line.
	/// </summary>
	public void showFirstLevel()
	{
		// A language setting of 0 picks the Vietnamese text and any other value picks English; the
		// level is shown as index + 1, so LevelID 0 reads as level 1.
		if(PlayerPrefs.GetInt("0000000x33") == 0)
			toGetLvl.text = "ĐẠT TỚI CẤP ĐỘ "+(LevelID+1);
		else 
			toGetLvl.text = "TO GET LEVEL "+(LevelID+1);

		LevelData l = LEVELDATA[LevelID];
		ach1.text = l.ACH1.getDesNo(PlayerPrefs.GetInt("0000000x33"));
		ach2.text = l.ACH2.getDesNo(PlayerPrefs.GetInt("0000000x33"));
		ach3.text = l.ACH3.getDesNo(PlayerPrefs.GetInt("0000000x33"));

		if(done[0] != null)
		{
			done[0].GetComponentInChildren<UILabel>().text = ach1.text;
		}

		if(done[1] != null)
		{
			done[1].GetComponentInChildren<UILabel>().text = ach2.text;
		}

		if(done[2] != null)
		{
			done[2].GetComponentInChildren<UILabel>().text = ach3.text;
		}

		achdone1.enabled = l.ACH1.isDone();
		achdone2.enabled = l.ACH2.isDone();
		achdone3.enabled = l.ACH3.isDone();

		firstLevel.SetActive (true);
	}

	/// <summary>
	/// Skips slots whose marker was destroyed in Start.
	/// </summary>
	void onDoneAch(int id)
	{
		if(done[id] != null)
		{
			done[id].SetActive(true);
		}
	}

	/// <summary>
	/// Called after the point, near-miss and distance pushes, so a marker appears as soon as its
	/// goal is met during play.
	/// </summary>
	void checkDoneAchs()
	{
		LevelData l = LEVELDATA[LevelID];

		if (l.ACH1.isDone())
		{
			onDoneAch(0);
		}

		if (l.ACH2.isDone())
		{
			onDoneAch(1);
		}

		if (l.ACH3.isDone())
		{
			onDoneAch(2);
		}
	}

	/// <summary>
	/// Order matters: the pushes fill DONE values, loadUI shows them and saveData persists them.
	/// pushOnComing adds timeOnRoad to the stored total on every call, so a second call in the same
	/// run would count that time twice.
	/// </summary>
	public void checkAch()
	{
		pushHaveCar ();
		pushHavePaint ();
		pushHaveFullPaint ();
		pushOnComing ();

		loadUI ();
		saveData ();

		// The level advances only after the save, so the stored data still holds the finished
		// level's progress. The last level stays the current one once it is done.
		if (LEVELDATA [LevelID].isDone () && LevelID < LEVELDATA.Length - 1) {
			LevelID ++;
			PlayerPrefs.SetInt ("000000x82", LevelID);
		}
	}

	void loadUI()
	{

		LevelData l = LEVELDATA[LevelID];
		// Result labels use getDes, while the start panel uses getDesNo.
		CheckUILabel1.text = l.ACH1.getDes(PlayerPrefs.GetInt("0000000x33"));
		CheckUILabel2.text =l.ACH2.getDes(PlayerPrefs.GetInt("0000000x33"));
		CheckUILabel3.text = l.ACH3.getDes(PlayerPrefs.GetInt("0000000x33"));

		DoneSprite1.enabled = l.ACH1.isDone();
		DoneSprite2.enabled = l.ACH2.isDone();
		DoneSprite3.enabled = l.ACH3.isDone();

		if(PlayerPrefs.GetInt("0000000x33") == 0)
			LabelLevel.text = "ĐẠT TỚI CẤP ĐỘ "+ (LevelID+1);
		else 
			LabelLevel.text = "TO GET LEVEL "+(LevelID+1);
	}

	/// <summary>
	/// Points add to a running total that spans runs, and every POINTS goal copies that total
	/// rather than the value passed in. POINTSONE goals take this run's score.
	/// </summary>
	public void pushPoint(int value)
	{
		// Example: with a stored total of 1200 and value 300, 1500 is saved and copied into every
		// POINTS slot, while POINTSONE slots take PlayerCarControl.score instead.
		int code = PlayerPrefs.GetInt ("000000x79");
		code += value;
		PlayerPrefs.SetInt ("000000x79", code);

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("POINTS")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerPrefs.GetInt ("000000x79");
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("POINTS")) {
			LEVELDATA [LevelID].ACH2.DONE = PlayerPrefs.GetInt ("000000x79");
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("POINTS")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerPrefs.GetInt ("000000x79");
		}

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("POINTSONE")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerCarControl.score;
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("POINTSONE")) {
			LEVELDATA [LevelID].ACH2.DONE = PlayerCarControl.score;
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("POINTSONE")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerCarControl.score;
		}

		checkDoneAchs ();
	}

	/// <summary>
	/// Same pattern as pushPoint, using the near-miss total; value only feeds the running total,
	/// because NEARMISSONE slots read PlayerCarControl.nearmiss directly.
	/// </summary>
	public void pushNearMiss(int value)
	{
		int code = PlayerPrefs.GetInt ("000000x74");
		code += value;
		PlayerPrefs.SetInt ("000000x74", code);

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("NEARMISS")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerPrefs.GetInt ("000000x74");
		}

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("NEARMISSONE")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerCarControl.nearmiss;
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("NEARMISS")) {
			LEVELDATA [LevelID].ACH2.DONE = PlayerPrefs.GetInt ("000000x74");
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("NEARMISSONE")) {
			LEVELDATA [LevelID].ACH2.DONE =  PlayerCarControl.nearmiss;
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("NEARMISS")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerPrefs.GetInt ("000000x74");
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("NEARMISSONE")) {
			LEVELDATA [LevelID].ACH3.DONE =  PlayerCarControl.nearmiss;
		}

		checkDoneAchs ();
	}

	/// <summary>
	/// Same pattern for distance; RACEKMONE slots take PlayerCarControl.km and ignore value.
	/// </summary>
	public void pushRaceKm(int value)
	{
		int code = PlayerPrefs.GetInt ("000000x72");
		code += value;
		PlayerPrefs.SetInt ("000000x72", code);

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("RACEKM")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerPrefs.GetInt ("000000x72");
		}

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("RACEKMONE")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerCarControl.km;
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("RACEKM")) {
			LEVELDATA [LevelID].ACH2.DONE = PlayerPrefs.GetInt ("000000x72");
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("RACEKMONE")) {
			LEVELDATA [LevelID].ACH2.DONE =  PlayerCarControl.km;
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("RACEKM")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerPrefs.GetInt ("000000x72");
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("RACEKMONE")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerCarControl.km;
		}

		checkDoneAchs ();
	}

	/// <summary>
	/// Takes no argument and adds timeOnRoad cut to an int, so 12.9 adds 12. Unlike the other
	/// counter pushes, it does not call checkDoneAchs.
	/// </summary>
	public void pushOnComing()
	{
		int code = PlayerPrefs.GetInt ("000000x81");
		code += (int)PlayerCarControl.timeOnRoad;
		PlayerPrefs.SetInt ("000000x81", code);

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("ONCOMING")) {
			LEVELDATA [LevelID].ACH1.DONE = PlayerPrefs.GetInt ("000000x81");
		}

		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("ONCOMINGONE")) {
			LEVELDATA [LevelID].ACH1.DONE = (int)PlayerCarControl.timeOnRoad;
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("ONCOMING")) {
			LEVELDATA [LevelID].ACH2.DONE = PlayerPrefs.GetInt ("000000x81");
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("ONCOMINGONE")) {
			LEVELDATA [LevelID].ACH2.DONE =  (int)PlayerCarControl.timeOnRoad;
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("ONCOMING")) {
			LEVELDATA [LevelID].ACH3.DONE = PlayerPrefs.GetInt ("000000x81");
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("ONCOMINGONE")) {
			LEVELDATA [LevelID].ACH3.DONE =  (int)PlayerCarControl.timeOnRoad;
		}
	}

	/// <summary>
	/// The progress is the current count of owned cars, overwritten on each call rather than
	/// accumulated.
	/// </summary>
	public void pushHaveCar()
	{
		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("HAVECAR")) {
			LEVELDATA [LevelID].ACH1.DONE = getNumberCarHave();
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("HAVECAR")) {
			LEVELDATA [LevelID].ACH2.DONE = getNumberCarHave();
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("HAVECAR")) {
			LEVELDATA [LevelID].ACH3.DONE = getNumberCarHave();
		}
	}

	public void pushHavePaint()
	{
        Debug.Log("Push");
		
		// BUYPAINT slots take getNumberPaintHave, which excludes one entry per car slot.
		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("BUYPAINT")) {
			LEVELDATA [LevelID].ACH1.DONE = getNumberPaintHave();
        }

        if (LEVELDATA[LevelID].ACH2.CODE.Equals("BUYPAINT"))
        {
            LEVELDATA[LevelID].ACH2.DONE = getNumberPaintHave();
            Debug.Log(LEVELDATA[LevelID].ACH2.DONE);
        }
        
		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("BUYPAINT")) {
			LEVELDATA [LevelID].ACH3.DONE = getNumberPaintHave();
		}
	}

	public void pushHaveFullPaint()
	{
		if (LEVELDATA [LevelID].ACH1.CODE.Equals ("CARFULLPAINT")) {
			LEVELDATA [LevelID].ACH1.DONE = getNumberCarFullPaint();
		}

		if (LEVELDATA [LevelID].ACH2.CODE.Equals ("CARFULLPAINT")) {
			LEVELDATA [LevelID].ACH2.DONE = getNumberCarFullPaint();
		}

		if (LEVELDATA [LevelID].ACH3.CODE.Equals ("CARFULLPAINT")) {
			LEVELDATA [LevelID].ACH3.DONE = getNumberCarFullPaint();
		}
	}
	
	//SAVE DATA
	void saveData()
	{
		// Serializes the whole array, including other levels, over the stored copy. Only checkAch
		// calls this, so DONE values set by pushes are kept only once checkAch runs.
		string temp = JsonMapper.ToJson (LEVELDATA);
		PlayerPrefs.SetString ("000000x78", temp);
	}
	
	/// <summary>
	/// Counts the non-empty entries of the comma-separated "CARHAVE" string; "1,3," counts 2. An
	/// empty string gives 0, and a non-numeric entry makes int.Parse throw.
	/// </summary>
	int getNumberCarHave()
	{
		System.Collections.Generic.List<int> carHaves = new System.Collections.Generic.List<int> ();

		string tempCars = PlayerPrefs.GetString ("CARHAVE");
		
		if (!tempCars.Equals (string.Empty)) {
			string[] cars = tempCars.Split (',');
			for(int a=0; a<cars.Length; a++)
			{
				if(!cars[a].Equals(string.Empty) ){
					carHaves.Insert(a, int.Parse(cars[a]));
				}
			}
		}
		
		return carHaves.Count;
	}

	/// <summary>
	/// Sums the paint entries of car slots 0 to 11 and subtracts 12, one per slot. For example, 12
	/// slots with 2 entries each give 24 − 12 = 12; slots with no entries can push the result below
	/// zero.
	/// </summary>
	int getNumberPaintHave()
	{
		int numOfPaint = 0;

		for (int i = 0; i < 12; i++) {
			numOfPaint += getPaint(i).Count;
		}

		return numOfPaint - 12;
	}

    System.Collections.Generic.List<int> getPaint(int idCar)
    {
        System.Collections.Generic.List<int> paints = new System.Collections.Generic.List<int>();

        // Slot idCar reads key "CARPAINT" + (idCar + 1), so slot 0 reads CARPAINT1; empty and
        // single-space entries are skipped.
        string tempPaints = PlayerPrefs.GetString("CARPAINT" + (idCar + 1));

        string[] paint = tempPaints.Split(',');

        if (paint.Length > 0)
        {
            for (int b = 0; b < paint.Length; b++)
            {
                if (!paint[b].Equals(string.Empty) && !paint[b].Equals(" "))
                {
                    paints.Insert(b, int.Parse(paint[b]));
                }
            }
        }

        return paints;
    }

    int getNumberCarFullPaint()
    {
        int count = 0;

        // A slot counts only if its list holds exactly 12 entries; 11 or 13 do not count.
        for (int i = 0; i < 12; i++)
        {
            if(getPaint(i).Count == 12)
            {
                count ++;
            }
        }

        return count;
    }
}

/*
 * Keeps two fixed sets of missions, twelve daily and seven main, as Mission objects saved as JSON
 * in PlayerPrefs under DAILYMISSION0..11 and MAINMISSION0..6. Awake rebuilds the daily set when
 * the stored date stamp differs from today and builds the main set once; otherwise it loads both
 * sets from PlayerPrefs. Start then feeds progress through addADone and resetDone, which find
 * missions by their Type code and save each one they change. Accepting, rewarding and advancing a
 * mission update its entry and save it at once. checkNotifier lights the indicators for done but
 * unrewarded missions, and the reward popup calls back into onOK.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Awake stores the instance in the static ins so other scripts, such as the reward popup, can
/// reach it. A later instance would overwrite it.
/// </summary>
public class MissionsManager : MonoBehaviour {
	public static MissionsManager ins;
	[SerializeField]
	private UIGrid container;
	[SerializeField]
	private UIGrid mainContainer;
	[SerializeField]
	private GameObject successPop;
	[SerializeField]
	private GameObject[] MissionItems;
	[SerializeField]
	private GameObject[] MissionMainItems;
	/// <summary>
	/// Every slot is filled in Awake, either by initDailyMission or from saved JSON. The loops that
	/// read Type dereference every slot.
	/// </summary>
	public Mission[] DAILYMISSION = new Mission[12];
	public Mission[] MAINMISSION = new Mission[7];
	/// <summary>
	/// onRewardAMission sets this and typeRequest, and onOK reads them after the popup closes.
	/// Together they tie the popup to the mission that opened it.
	/// </summary>
	public int requestSuccessId;
	public MissionUI.TypeMission typeRequest;
	/// <summary>
	/// PlayerPrefs key holding the day/month/year stamp of the last daily rebuild.
	/// </summary>
	const string SAVEDATE = "DAILYMISSIONDATE";
	/// <summary>
	/// PlayerPrefs flag. 0, which is also what GetInt returns when the key is absent, means the
	/// main missions were never written.
	/// </summary>
	const string INITEDMAIN = "INITEDMAIN";
	
	void Awake(){
		ins = this;
		string cur = PlayerPrefs.GetString(SAVEDATE);
		// Day, month and year are joined with a separator, and the result is only compared for
		// equality with the stored stamp.
		string today = DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year;
		// An empty stamp means first run, and any other mismatch means a new day. In both cases
		// the twelve daily missions are rebuilt from their defaults, replacing the saved ones, and
		// today's stamp is stored.
		if(cur.Equals(string.Empty) || !cur.Equals(today)){
			initDailyMission();
			PlayerPrefs.SetString(SAVEDATE, today);
		}
		else{
			// The 12 here must match the array size and the keys that saveADailyMission writes.
			for(int i = 0; i < 12; i++){
				Mission newM = new Mission();
				
				newM = JsonMapper.ToObject<Mission>(PlayerPrefs.GetString("DAILYMISSION" + i));
				DAILYMISSION[i] = newM;
			}
		}
		
		// A fresh install reads 0 and takes the init branch. pushMainMissionToPref then sets the
		// flag to 1.
		if(PlayerPrefs.GetInt(INITEDMAIN) == 0){
			initMainMission();
		}
		else{
			// The 7 here matches MAINMISSION and the keys MAINMISSION0..6.
			for(int i = 0; i < 7; i++){
				Mission newM = new Mission();
				
				newM = JsonMapper.ToObject<Mission>(PlayerPrefs.GetString("MAINMISSION" + i));
				MAINMISSION[i] = newM;
			}
		}
		
	}
    [SerializeField]
    private GameObject dailyMission;
    [SerializeField]
    private TweenScale dailyTW;
    [SerializeField]
    private GameObject mainMission;
    [SerializeField]
    private TweenScale mainTW;
    [SerializeField]
    private GameObject allNotifier;
    [SerializeField]
    private GameObject dailyNotifier;
    [SerializeField]
    private GameObject mainNotifier;
    [SerializeField]
    private CarData carData;
    [SerializeField]
    private PaintData paintData;
	
	
    /// <summary>
    /// Unity runs OnEnable before Start, so this first check sees no progress from Start. Start
    /// therefore calls checkNotifier again at its end.
    /// </summary>
    void OnEnable()
    {
        checkNotifier();
    }
    void Start()
    {
        //REACHNEWLVL
        int lastLvl = PlayerPrefs.GetInt("LASTLVL");
        // LASTLVL holds the last value already credited. When the value stored under 000000x82 is
        // higher, REACHNEWLVL gets 1, not the difference, and the mark moves up. For example,
        // LASTLVL 4 and a stored 6 add 1 and save 6.
        if (lastLvl < PlayerPrefs.GetInt("000000x82")) {
            addADone("REACHNEWLVL", 1);
            lastLvl = PlayerPrefs.GetInt("000000x82");
            PlayerPrefs.SetInt("LASTLVL", lastLvl);
        }

        // REACHLVL is reset and then credited with the full current value on every start.
        resetDone("REACHLVL");
        addADone("REACHLVL",
            PlayerPrefs.GetInt("000000x82"));

        // The time-of-day missions are skipped while a tutorial instance reports tuting. With no
        // tutorial instance at all, they are always checked.
        if (NewTutorial.ins != null) {
            if (!NewTutorial.ins.tuting) {
                DateTime now = DateTime.Now;
                // Hours 12 through 14 count, so 14:59 still qualifies for PLAYBETWEEN, while any
                // hour from 18 qualifies for PLAYAFTER.
                if (now.Hour >= 12 && now.Hour <= 14) {
                    addADone("PLAYBETWEEN", 1);
                }
                Debug.Log("aaaaaaaa");
                Debug.Log(now.Hour);
                if (now.Hour >= 18) {
                    addADone("PLAYAFTER", 1);
                }
            }
        }
        else {
            DateTime now = DateTime.Now;
            if (now.Hour >= 12 && now.Hour <= 14) {
                addADone("PLAYBETWEEN", 1);
            }
            Debug.Log("aaaaaaaa");
            Debug.Log(now.Hour);
            if (now.Hour >= 18) {
                addADone("PLAYAFTER", 1);
            }
        }
		
		
		//CHECK CAR AND PAINT
		resetDone ("HAVECAR");
		// Both ownership counts are reset before they are credited, so each start adds the full
		// current counts.
		resetDone ("HAVEPAINT");
		// The owned count, as Shops and PartCarManager credit it.
		addADone("HAVECAR", carData.getCar().Count);
		
		// The paint counts from twelve indices are summed, 12 is subtracted, and the result is
		// floored at 0. For example, twelve lists of one paint each give 12 - 12 = 0, and one
		// extra paint anywhere gives 1.
		int totalPaint = 0;
		for(int i = 0; i < 12; i++){
			totalPaint = totalPaint + paintData.getPaint(i).Count;
		}
		totalPaint = totalPaint - 12;
		if(totalPaint < 0) totalPaint = 0;
		addADone("HAVEPAINT", totalPaint);
		

        checkNotifier();
    }
    /// <summary>
    /// Each loop stops at the first mission that is done but not rewarded. The all-notifier shows
    /// when either set has one.
    /// </summary>
    public void checkNotifier()
    {
        bool needShowMain = false;
        bool needShowDaily = false;
        foreach (Mission m in DAILYMISSION)
        {
            if (m.IsDone && !m.GetRewarded)
            {
                needShowDaily = true;
                break;
            }
        }

        foreach (Mission m in MAINMISSION)
        {
            if (m.IsDone && !m.GetRewarded)
            {
                needShowMain = true;
                break;
            }
        }

        if (needShowMain)
            mainNotifier.SetActive(true);
        else
            mainNotifier.SetActive(false);

        if (needShowDaily)
            dailyNotifier.SetActive(true);
        else
            dailyNotifier.SetActive(false);


        if (needShowDaily || needShowMain)
            allNotifier.SetActive(true);
        else
            allNotifier.SetActive(false);
    }
	
	
    public void callUpdatePos() {
        // Invoke calls the method by name after 0.2 seconds, so this string must match updatePos.
        Invoke("updatePos", 0.2f);
    }
    void updatePos() {
        // Each grid is enabled before its Reposition call.
        container.enabled = true;
        container.Reposition();
        mainContainer.enabled = true;
        mainContainer.Reposition();
    }
    /// <summary>
    /// Marks the mission accepted and saves it. For the main HAVEPAINT and HAVECAR missions, the
    /// counts are recomputed at once with the same formulas Start uses.
    /// </summary>
    public void onAcceptMission(int id, MissionUI.TypeMission type)
    {
		if (type == MissionUI.TypeMission.Daily)
        {
			DAILYMISSION[id].Accepted = true;
			saveADailyMission(id);
        }
        else
        {
			MAINMISSION[id].Accepted = true;

            if (MAINMISSION[id].Type.Equals("HAVEPAINT"))
            {
                resetDone("HAVEPAINT");
                int totalPaint = 0;
                for (int i = 0; i < 12; i++)
                {
                    totalPaint = totalPaint + paintData.getPaint(i).Count;
                }
                // Math.Max gives the same floor at 0 as the paint count in Start.
                addADone("HAVEPAINT", Math.Max(totalPaint - 12, 0));
            }
            if (MAINMISSION[id].Type.Equals("HAVECAR"))
            {
                resetDone("HAVECAR");
                addADone("HAVECAR", carData.getCar().Count);
            }

			saveAMainMission(id);
        }
    }
    /// <summary>
    /// Records the id and type for onOK, marks the mission rewarded and saves it, then fills the
    /// popup's gold and point values. SuccesMission reads those values in OnEnable, so they must be
    /// set before SetActive.
    /// </summary>
    public void onRewardAMission(int id, MissionUI.TypeMission type)
    {
        requestSuccessId = id;
        typeRequest = type;
        Mission m = new Mission();
        if (type == MissionUI.TypeMission.Daily)
        {
            m = DAILYMISSION[requestSuccessId];
			DAILYMISSION[requestSuccessId].GetRewarded = true;
			saveADailyMission(requestSuccessId);
        }
        else
        {
            m = MAINMISSION[requestSuccessId];
			MAINMISSION[requestSuccessId].GetRewarded = true;
			saveAMainMission(requestSuccessId);
        }
        successPop.GetComponent<SuccesMission>().numberGold = m.getCurBonus();
        successPop.GetComponent<SuccesMission>().numberPoint = m.Point;
        successPop.SetActive(true);
    }
	/// <summary>
	/// Called by the popup after it hides itself. The stored id indexes MissionItems and
	/// MissionMainItems, so those arrays must line up with DAILYMISSION and MAINMISSION.
	/// </summary>
	public void onOK(){
		if(typeRequest == MissionUI.TypeMission.Daily){
			MissionItems[requestSuccessId].GetComponent<MissionUI>().callGoOut();
		}
		else{
			MissionMainItems[requestSuccessId].GetComponent<MissionUI>().callGoOut();
		}

        // While a tutorial is running, the OK press is also passed on to it.
        if (NewTutorial.ins != null && NewTutorial.ins.tuting) {
            NewTutorial.ins.onOk();
        }
	}
	
	
    public void openDailyMission() {
        dailyMission.SetActive(true);
    }
    /// <summary>
    /// Starts the reverse tween and deactivates the panel only after the tween's duration, so the
    /// closing animation can finish.
    /// </summary>
    public void closeDailyMission()
    {
        StartCoroutine(waitToCloseDaily());
        dailyTW.PlayReverse();
    }
    IEnumerator waitToCloseDaily()
    {
        yield return new WaitForSeconds(dailyTW.duration);
        dailyMission.SetActive(false);
    }
	/// <summary>
	/// Advances the mission with Mission.next and saves the result.
	/// </summary>
	public void nextMiss(int id, MissionUI.TypeMission type){
		if(type == MissionUI.TypeMission.Daily){
			DAILYMISSION[id].next();
			saveADailyMission(id);
		}
		else{
			MAINMISSION[id].next();
			saveAMainMission(id);
		}
	}
	
	/// <summary>
	/// Builds the twelve default daily missions, then saves every slot. In each entry, Bonus and
	/// MustDone have equal lengths, and the names keep the #MUSTDONE token.
	/// </summary>
	void initDailyMission(){
		
		
		
		DAILYMISSION[0] = new Mission();
		DAILYMISSION[0].Name = "Buy #MUSTDONE paint";
		DAILYMISSION[0].Namevn = "Mua #MUSTDONE màu sơn";
		DAILYMISSION[0].Bonus = new int[] {50};
		DAILYMISSION[0].MustDone = new int[] {1};
		DAILYMISSION[0].Type = "BUYPAINT";
		DAILYMISSION[0].Point= 100;
		
		DAILYMISSION[1] = new Mission();
		DAILYMISSION[1].Name = "Buy #MUSTDONE car";
		DAILYMISSION[1].Namevn = "Mua #MUSTDONE chiếc xe";
		DAILYMISSION[1].Bonus = new int[] {50};
		DAILYMISSION[1].MustDone = new int[] {1};
		DAILYMISSION[1].Type = "BUYCAR";
		DAILYMISSION[1].Point= 100;
		
		DAILYMISSION[2] = new Mission();
		DAILYMISSION[2].Name = "Upgrade car #MUSTDONE times";
		DAILYMISSION[2].Namevn = "Nâng cấp xe #MUSTDONE lần";
		DAILYMISSION[2].Bonus = new int[] {50};
		DAILYMISSION[2].MustDone = new int[] {1};
		DAILYMISSION[2].Type = "UPGARDECAR";
		DAILYMISSION[2].Point= 100;
		
		DAILYMISSION[3] = new Mission();
		DAILYMISSION[3].Name = "Race #MUSTDONE times";
		DAILYMISSION[3].Namevn = "Chơi #MUSTDONE lần";
		DAILYMISSION[3].Bonus = new int[] {30};
		DAILYMISSION[3].MustDone = new int[] {5};
		DAILYMISSION[3].Type = "RACETIME";
		DAILYMISSION[3].Point= 100;
		
		DAILYMISSION[4] = new Mission();
		DAILYMISSION[4].Name = "Complete #MUSTDONE mission";
		DAILYMISSION[4].Namevn = "Hoàn thành #MUSTDONE nhiệm vụ";
		DAILYMISSION[4].Bonus = new int[] {50};
		DAILYMISSION[4].MustDone = new int[] {1};
		DAILYMISSION[4].Type = "COMMISSION";
		DAILYMISSION[4].Point= 100;
		
		DAILYMISSION[5] = new Mission();
		DAILYMISSION[5].Name = "Near miss #MUSTDONE time";
		DAILYMISSION[5].Namevn = "Tạt đầu xe #MUSTDONE lần";
		DAILYMISSION[5].Bonus = new int[] {30,40,50};
		DAILYMISSION[5].MustDone = new int[] {10,15,20};
		DAILYMISSION[5].Type = "NEARMISS";
		DAILYMISSION[5].Point= 100;
		
		DAILYMISSION[6] = new Mission();
		DAILYMISSION[6].Name = "Stay in opposite lane #MUSTDONEs";
		DAILYMISSION[6].Namevn = "Đi trong làn ngược chiều #MUSTDONE giây";
		DAILYMISSION[6].Bonus = new int[] {30,40,50};
		DAILYMISSION[6].MustDone = new int[] {10,20,30};
		DAILYMISSION[6].Type = "ONCOMINGLANE";
		DAILYMISSION[6].Point= 100;
		
		DAILYMISSION[7] = new Mission();
		DAILYMISSION[7].Name = "Reach new level ";
		DAILYMISSION[7].Namevn = "Lên 1 cấp độ ";
		DAILYMISSION[7].Bonus = new int[] {30};
		DAILYMISSION[7].MustDone = new int[] {1};
		DAILYMISSION[7].Type = "REACHNEWLVL";
		DAILYMISSION[7].Point= 100;
		
		DAILYMISSION[8] = new Mission();
		DAILYMISSION[8].Name = "Race #MUSTDONEkm";
		DAILYMISSION[8].Namevn = "Đi được #MUSTDONEkm";
		DAILYMISSION[8].Bonus = new int[] {30,40,50};
		DAILYMISSION[8].MustDone = new int[] {5,10,15};
		DAILYMISSION[8].Type = "RACEKM";
		DAILYMISSION[8].Point= 100;
		
		DAILYMISSION[9] = new Mission();
		DAILYMISSION[9].Name = "Play at time in 12:00 to 14:00";
		DAILYMISSION[9].Namevn = "Vào chơi trong khoảng 12:00 đến 14:00";
		DAILYMISSION[9].Bonus = new int[] {30};
		DAILYMISSION[9].MustDone = new int[] {1};
		DAILYMISSION[9].Type = "PLAYBETWEEN";
		DAILYMISSION[9].Point= 200;
		
		DAILYMISSION[10] = new Mission();
		DAILYMISSION[10].Name = "Play after 18:00";
		DAILYMISSION[10].Namevn = "Vào chơi sau 18:00";
		DAILYMISSION[10].Bonus = new int[] {30};
		DAILYMISSION[10].MustDone = new int[] {1};
		DAILYMISSION[10].Type = "PLAYAFTER";
		DAILYMISSION[10].Point= 200;
		
		DAILYMISSION[11] = new Mission();
		DAILYMISSION[11].Name = "Pass #MUSTDONE car";
		DAILYMISSION[11].Namevn = "Vượt #MUSTDONE xe";
		DAILYMISSION[11].Bonus = new int[] {30,40,50};
		DAILYMISSION[11].MustDone = new int[] {50,70,100};
		DAILYMISSION[11].Type = "PASSCAR";
		DAILYMISSION[11].Point= 200;
		
		refreshDailyMission();
	}
	/// <summary>
	/// Writes all slots, overwriting whatever was saved under those keys.
	/// </summary>
	void refreshDailyMission(){
		for(int i =0; i < DAILYMISSION.Length; i++){
			saveADailyMission(i);
		}
	}
	/// <summary>
	/// The key is DAILYMISSION followed by the index, the same keys Awake reads back.
	/// </summary>
	public void saveADailyMission(int id){
		
		string s = JsonMapper.ToJson(DAILYMISSION[id]);
		PlayerPrefs.SetString("DAILYMISSION" + id, s);
	}
	
	public void saveAMainMission(int id){
		
		string s = JsonMapper.ToJson(MAINMISSION[id]);
		PlayerPrefs.SetString("MAINMISSION" + id, s);
	}
	
	/// <summary>
	/// Credits the value to every mission in both sets whose Type equals code, and saves each one
	/// changed. An unknown code changes nothing. RACEKM and PASSCAR exist in both sets, so one call
	/// credits two missions.
	/// </summary>
	public void addADone(string code, int value){
		for(int i =0; i < DAILYMISSION.Length; i++){
			if(DAILYMISSION[i].Type.Equals(code)){
				DAILYMISSION[i].addADone(value,true);
				saveADailyMission(i);
			}
		}
		
		for(int i =0; i < MAINMISSION.Length; i++){
			if(MAINMISSION[i].Type.Equals(code)){
				MAINMISSION[i].addADone(value, true);
				saveAMainMission(i);
			}
		}
	}
	
	/// <summary>
	/// Matches missions the same way addADone does, but calls resetCurDone on each match and saves
	/// it.
	/// </summary>
	public void resetDone(string code){
		for(int i =0; i < DAILYMISSION.Length; i++){
			if(DAILYMISSION[i].Type.Equals(code)){
				DAILYMISSION[i].resetCurDone();
				saveADailyMission(i);
			}
		}
		for(int i =0; i < MAINMISSION.Length; i++){
			if(MAINMISSION[i].Type.Equals(code)){
				MAINMISSION[i].resetCurDone();
				saveAMainMission(i);
			}
		}
	}
	
	/// <summary>
	/// Builds the seven main missions with rising MustDone steps; for example, HAVECAR steps
	/// through 2, 5, 8 and 12. Bonus and MustDone have equal lengths in each entry.
	/// </summary>
	void initMainMission(){
		MAINMISSION[0] = new Mission();
		MAINMISSION[0].Name = "Have #MUSTDONE cars";
		MAINMISSION[0].Namevn = "Sở hữu #MUSTDONE chiếc xe";
		MAINMISSION[0].Bonus = new int[] {500,500,500,500};
		MAINMISSION[0].MustDone = new int[] {2,5,8,12};
		MAINMISSION[0].Type = "HAVECAR";
        MAINMISSION[0].Point = 200;
		
		MAINMISSION[1] = new Mission();
		MAINMISSION[1].Name = "Have #MUSTDONE paints";
		MAINMISSION[1].Namevn = "Sở hữu #MUSTDONE màu sơn";
		MAINMISSION[1].Bonus = new int[] {200,200,200,200,200,200,200,200,200,200,200,200,200,200};
		MAINMISSION[1].MustDone = new int[] {2,10,20,30,40,50,60,70,80,90,100,120,130,140};
		MAINMISSION[1].Type = "HAVEPAINT";
		MAINMISSION[1].Point= 200;
		
		MAINMISSION[2] = new Mission();
		MAINMISSION[2].Name = "Reach level #MUSTDONE";
		MAINMISSION[2].Namevn = "Đạt tới cấp độ #MUSTDONE";
		MAINMISSION[2].Bonus = new int[] {500,500,500,500,500};
		MAINMISSION[2].MustDone = new int[] {5,10,15,20,25};
		MAINMISSION[2].Type = "REACHLVL";
		MAINMISSION[2].Point= 200;
		
		MAINMISSION[3] = new Mission();
		MAINMISSION[3].Name = "Racing #MUSTDONE km";
		MAINMISSION[3].Namevn = "Đi được #MUSTDONE km";
		MAINMISSION[3].Bonus = new int[] {200,200,200,200,200,200,200,200};
		MAINMISSION[3].MustDone = new int[] {10,20,50,80,100,200,300,500};
		MAINMISSION[3].Type = "RACEKM";
		MAINMISSION[3].Point= 200;
		
		MAINMISSION[4] = new Mission();
		MAINMISSION[4].Name = "Have #MUSTDONE full upgraded cars";
		MAINMISSION[4].Namevn = "Có #MUSTDONE xe đầy đủ nâng cấp";
		MAINMISSION[4].Bonus = new int[] {500,500,500,500,500,500,500,500,500,500, 500,500};
		MAINMISSION[4].MustDone = new int[] {1,2,3,4,5,6,7,8,9,10,11, 12};
		MAINMISSION[4].Type = "CARFULLUP";
		MAINMISSION[4].Point= 200;
		
		MAINMISSION[5] = new Mission();
		MAINMISSION[5].Name = "Have #MUSTDONE full paints cars";
		MAINMISSION[5].Namevn = "Có #MUSTDONE xe đầy đủ màu sơn";
		MAINMISSION[5].Bonus = new int[] {500,500,500,500,500,500,500,500,500,500, 500,500};
		MAINMISSION[5].MustDone = new int[] {1,2,3,4,5,6,7,8,9,10,11, 12};
		MAINMISSION[5].Type = "CARFULLPAINT";
		MAINMISSION[5].Point= 200;
		
		MAINMISSION[6] = new Mission();
		MAINMISSION[6].Name = "Pass #MUSTDONE cars";
		MAINMISSION[6].Namevn = "Vượt qua #MUSTDONE xe";
		MAINMISSION[6].Bonus = new int[] {200,200,200,200,200,200,200};
		MAINMISSION[6].MustDone = new int[] {50,100,200,300,500,800,1000};
		MAINMISSION[6].Type = "PASSCAR";
		MAINMISSION[6].Point= 200;
		
		pushMainMissionToPref();
	}
	
	/// <summary>
	/// Saves only the slots whose key is absent, so main missions already saved are kept. It then
	/// sets INITEDMAIN so that Awake loads from PlayerPrefs next time.
	/// </summary>
	void pushMainMissionToPref(){
		Debug.Log("pushMainMissionToPref");
		for(int i = 0; i < MAINMISSION.Length; i++){
			if(!PlayerPrefs.HasKey("MAINMISSION"+ i)){
				saveAMainMission(i);
			}
		}
		PlayerPrefs.SetInt(INITEDMAIN, 1);
	}
}
